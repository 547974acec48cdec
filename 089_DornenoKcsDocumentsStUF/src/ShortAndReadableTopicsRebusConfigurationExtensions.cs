/*
 * Registers a Rebus topic naming rule. Each event type's topic is its type name, followed by a
 * hyphen and the environment id when that variable is set; for example, OrderPlaced becomes
 * OrderPlaced-Dev.
 */
using System;
using System.Security.Cryptography;
using Rebus.Config;
using Rebus.Topic;
using Dorneno.Kcs.Core.Global;

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        configurer
            .Register<ITopicNameConvention>(c => new ShortTopicNamesConvention(), null);
    }

    class ShortTopicNamesConvention : ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            // Type.Name leaves out the namespace, so types with the same name in different
            // namespaces share a topic.
            string queue = type.Name;
            var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(environmentId))
            {
                queue = queue + "-" + environmentId;
            }

            return queue;
        }
    }
}
