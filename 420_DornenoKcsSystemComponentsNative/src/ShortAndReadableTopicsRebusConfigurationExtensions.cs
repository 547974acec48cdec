/*
 * Names each Azure Service Bus topic after the event type's short name, with the environment id
 * appended when that variable is set.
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

    class ShortTopicNamesConvention : ITopicNameConvention
    {
        /// <summary>
        /// For a type named OrderPlaced and environment id 'x' the topic is 'OrderPlaced-x';
        /// namespaces are dropped, so same-named types share a topic.
        /// </summary>
        public string GetTopic(Type type)
        {
            string topic = type.Name;
            string environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(environmentId))
            {
                topic += "-" + environmentId;
            }

            return topic;
        }
    }
}
