using System;

using Dorneno.Kcs.Core.Global;
using Rebus.Config;
using Rebus.Injection;
using Rebus.Topic;

// Extension method to enforce shorter and more readable Azure Service Bus topic names. From new version of Rebus.

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention : ITopicNameConvention
    {
        /// <summary>
        /// The topic is the simple type name plus the environment id when set, e.g.
        /// FetchProductDetailRequest-Env1; types with the same name in different namespaces share a
        /// topic.
        /// </summary>
        public string GetTopic(Type type)
        {
			string typeName = type.Name;

            var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            if (!string.IsNullOrEmpty(environmentId))
            {
                typeName = typeName + "-" + environmentId;
            }

            return typeName;
        }
    }
}
