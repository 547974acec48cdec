/*
 * Adds a Rebus option that names Azure Service Bus topics after a message type's simple name, with
 * "-" and the environment id appended when that variable is set.
 */
using Rebus.Bus;
using Rebus.Topic;
using Rebus.Config;
using System;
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
            // For example, a type Foo with environment id "dev" gets topic "Foo-dev". With the
            // variable unset or empty, the topic is just "Foo".
            var topicName = type.Name;

            var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            if (!string.IsNullOrEmpty(environmentId))
            {
                topicName = topicName + "-" + environmentId;
            }

            return topicName;
        }
    }
}
