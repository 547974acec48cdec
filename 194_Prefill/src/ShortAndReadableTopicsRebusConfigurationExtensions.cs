using System;
using Rebus.Config;
using Dorneno.Kcs.Core.Global;

/// <summary>
/// Applies a convention that will reduce the topic names that are used to topics like
/// "TypeName-EnvironmentId" to prevent going over the ServiceBus topic name restrictions
/// </summary>
public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    /// <summary>
    /// Configures Rebus to use the short type name of the published message
    /// as the topic name when publishing/subscribing to topics,
    /// followed by the environment id when one is set
    /// </summary>
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        // Replaces the default topic naming so that every publish and subscribe uses the short
        // names.
        configurer.Register<Rebus.Topic.ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention : Rebus.Topic.ITopicNameConvention
    {
        /// <summary>
        /// Maps the message type to the short topic name convention
        /// </summary>
        public string GetTopic(Type type)
        {
            // The environment variable is read on every call, so a change takes effect without
            // re-registering the convention.
            var envId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            // For example, type OrderCreated with environment "prod" gives "OrderCreated-prod",
            // and with no environment id set it gives "OrderCreated".
            return (string.IsNullOrEmpty(envId)) ? type.Name : type.Name + "-" + envId;
        }
    }
}
