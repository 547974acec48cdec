/*
 * Registers a Rebus topic convention that names each topic by the message type's bare name, plus
 * "-" and the environment id when that variable is set; for example, ConfigurationUpdated with id
 * "dev" gives "ConfigurationUpdated-dev". Namespaces are dropped, so same-named types share a
 * topic.
 */
using System;
using Dorneno.Kcs.Core.Global;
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
            string environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(environmentId))
            {
                topic = topic + "-" + environmentId;
            }
            return topic;
        }
    }
}
