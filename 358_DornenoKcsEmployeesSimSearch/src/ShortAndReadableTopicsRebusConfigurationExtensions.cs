/*
 * Plugs a topic name convention into Rebus options that uses the message type's short name,
 * without its namespace, as the topic. It suffixes "-" plus the ALDEVIK_EnvironmentId value when
 * that is non-empty. For example, type Ping with id "x1" gives "Ping-x1", and with no id gives
 * "Ping".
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

    class ShortTopicNamesConvention : ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            var envId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            var topicName = type.Name;
            // Null and empty ids are treated the same: no suffix is added.
            if (!string.IsNullOrEmpty(envId))
            {
                topicName = string.Concat(topicName, "-", envId);
            }
            return topicName;
        }
    }
}
