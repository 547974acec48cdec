using System;
using Dorneno.Kcs.Core.Global;
using Rebus.Config;
using Rebus.Topic;

/// <summary>
/// Configures Rebus to use short topic names, suffixed with the environment id when one is set
/// </summary>
public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        // The default topic convention is replaced outright; the decorated convention is never
        // consulted.
        configurer.Decorate<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    private class ShortTopicNamesConvention : ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            // Only the short type name is used, so two message types with the same name in
            // different namespaces map to the same topic.
            string topic = type.Name;
            string environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(environmentId))
            {
                // Example: type OrderPlaced with environment id "dev" gives topic
                // "OrderPlaced-dev".
                topic = topic + "-" + environmentId;
            }
            return topic;
        }
    }
}
