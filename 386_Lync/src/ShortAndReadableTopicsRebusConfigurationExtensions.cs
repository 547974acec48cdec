/*
 * Registers a Rebus topic-name convention for Azure Service Bus that uses only the message type's
 * simple name. When ALDEVIK_EnvironmentId is set, "-" and its value are appended. For example,
 * ConfigurationUpdated with environment 7 becomes "ConfigurationUpdated-7".
 */
using System;
using Rebus.Config;
using Rebus.Logging;
using Dorneno.Kcs.Core.Global;

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        configurer.Register<Rebus.Topic.ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention : Rebus.Topic.ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            var topic = type.Name;

            var EnvironmentID = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!String.IsNullOrEmpty(EnvironmentID))
            {
                topic = topic + "-" + EnvironmentID;
            }

            return topic;
        }
    }
}
