/*
 * Registers a Rebus topic convention that names each event type's topic by its short type name.
 * When the environment id variable is set, "-" and that id are appended, so ConfigurationUpdated
 * becomes ConfigurationUpdated-dev for an environment id of dev.
 */
using Dorneno.Kcs.Core.Global;
using Rebus.Config;
using Rebus.Injection;
using Rebus.Topic;
using System;

// ReSharper disable once CheckNamespace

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
            string topicname = type.Name;
            string environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(environmentId))
            {
                topicname += "-" + environmentId;
            }
            return topicname;
        }
    }
}
