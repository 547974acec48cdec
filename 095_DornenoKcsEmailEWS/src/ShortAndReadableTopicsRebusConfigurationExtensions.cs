/*
 * Registers a Rebus topic naming convention based on a message type's short name, with '-' and the
 * ALDEVIK_EnvironmentId value appended when that value is set. For example, ConfigurationUpdated
 * in environment test becomes ConfigurationUpdated-test.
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
            // Namespaces are dropped, so types with the same name share a topic.
            var topic = type.Name;
            var environmentID = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(environmentID))
            {
                topic = topic + "-" + environmentID;
            }
            return topic;
        }
    }
}
