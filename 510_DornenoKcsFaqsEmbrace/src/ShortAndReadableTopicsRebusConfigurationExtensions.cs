/*
 * Adds a Rebus option that names each topic after the message type's short name. When
 * ALDEVIK_EnvironmentId is set, a dash and its value are appended, and the variable is read again
 * on every lookup. Example: ConfigurationUpdated with id 7 becomes ConfigurationUpdated-7.
 */
using System;
using Rebus.Config;
using Rebus.Topic;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Faqs.Embrace
{
    public static class ShortAndReadableTopicsRebusConfigurationExtensions
    {
        public static void UseShortTopicNames(
            this Rebus.Config.OptionsConfigurer configurer)
        {
            configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
        }

        private class ShortTopicNamesConvention : ITopicNameConvention
        {
            public string GetTopic(Type type)
            {
                var topicName = type.Name;
                var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

                if (!string.IsNullOrEmpty(environmentId))
                {
                    topicName = $"{type.Name}-{environmentId}";
                }

                return topicName;
            }
        }
    }
}
