/*
 * Registers a topic naming rule for the bus. Each topic is the message type's short name, with "-"
 * and the environment id appended when that variable is set, so type OrderPlaced in environment 7
 * gives OrderPlaced-7.
 */
using Dorneno.Kcs.Core.Global;
using Rebus.Config;
using System;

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
            var message = type.Name;

            var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(environmentId))
            {
                message = message + "-" + environmentId;
            }

            return message;
        }
    }
}
