/*
 * Lets Rebus name each topic by the bare type name. When ALDEVIK_EnvironmentId is set, a hyphen
 * and that id are appended, so ConfigurationUpdated in environment x becomes
 * ConfigurationUpdated-x. The namespace is dropped, so types with the same name share a topic.
 */
using System;
using Rebus.Config;
using Rebus.Topic;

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
            string topic = type.Name;
            string environmentId = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(environmentId))
            {
                topic = topic + "-" + environmentId;
            }
            return topic;
        }
    }
}
