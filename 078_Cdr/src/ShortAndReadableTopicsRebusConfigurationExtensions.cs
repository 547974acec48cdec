/*
 * Replaces Rebus topic naming with the message type's short name, suffixed with "-" and the
 * ALDEVIK_EnvironmentId value when it is set. So ConfigurationUpdated in environment E1 publishes
 * to ConfigurationUpdated-E1, and types that share a short name share a topic.
 */
using Dorneno.Kcs.Core.Global;
using Rebus.Config;
using Rebus.Topic;
using System;

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        configurer.Decorate<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }
	
	  private class ShortTopicNamesConvention : ITopicNameConvention
	{
		public string GetTopic(Type type)
		{
			var topicName = type.Name;
			var environmentId = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
			if (!string.IsNullOrEmpty(environmentId))
			{
				topicName = topicName + "-" + environmentId;
			}
			return topicName;
		}
	}
}
