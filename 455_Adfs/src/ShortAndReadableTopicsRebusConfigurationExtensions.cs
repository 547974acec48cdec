using Dorneno.Kcs.Core.Global;
using Rebus.Config;
using System;

/// <summary>
/// Provides shorter and still readable topic names for servicebus entities. 
/// </summary>
public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    /// <summary>
    /// Enables shorter topic names
    /// </summary>
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        // Replaces Rebus's default topic naming for every topic this bus subscribes or publishes
        // to.
        configurer.Register<Rebus.Topic.ITopicNameConvention>(
            (c) => new ShortTopicNamesConvention()
        );
    }

    private class ShortTopicNamesConvention : Rebus.Topic.ITopicNameConvention
    {
        /// <summary>
        /// Example: a type named ConfigurationUpdated with environment id "dev" gives
        /// "ConfigurationUpdated-dev"; without an id it is just the type name, so types with the
        /// same simple name in different namespaces share a topic.
        /// </summary>
        public string GetTopic(Type type)
        {
            // Only suffix with the environment name the type is defined in, instead of defined in and assembly qualified.
            string topicName = type.Name;

            var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(environmentId))
                topicName += "-" + environmentId;
            return topicName;
        }
    }
}
