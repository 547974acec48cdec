/*
 * Adds a Rebus topic naming option that uses a message type's short name plus a hyphen and the
 * ALDEVIK_EnvironmentId value when that is set, so ConfigurationUpdated in environment E becomes
 * ConfigurationUpdated-E and each environment gets its own topics.
 */
using System;
using Rebus.Config;
using Rebus.Injection;
using Rebus.Topic;
using Dorneno.Kcs.Core.Global;

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention(), null);
    }

    private class ShortTopicNamesConvention : ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            var typeName = type.Name;
            string environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!String.IsNullOrEmpty(environmentId))
            {
                typeName = typeName + "-" + environmentId;
            }

            return typeName;
        }
    }
}
