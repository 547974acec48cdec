/*
 * Registers a Rebus topic naming convention that uses the message type's simple name, followed by
 * "-" and the environment id when that variable is set.
 */
using System;
using Rebus.Config;
using Rebus.Topic;
using Dorneno.Kcs.Core.Global;

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    private class ShortTopicNamesConvention : ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            var topic = type.Name;
            var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(environmentId))
            {
                // For example, ConfigurationUpdated with environment id 7 becomes
                // "ConfigurationUpdated-7".
                topic = topic + "-" + environmentId;
            }
            return topic;
        }
    }
}
