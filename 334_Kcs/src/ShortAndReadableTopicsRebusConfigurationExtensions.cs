/*
 * Names each Rebus topic after the message type's short name, adding "-" and the
 * ALDEVIK_EnvironmentId value when it is set. For example, SearchStatusUpdated with the
 * environment "dev" gives "SearchStatusUpdated-dev". Types that share a name across namespaces
 * share a topic.
 */
using System;
using Dorneno.Kcs.Core.Global;
using Rebus.Config;
using Rebus.Injection;
using Rebus.Topic;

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
