using System;
using Dorneno.Kcs.Core.Global;
using Rebus.Config;
using Rebus.Topic;
using Dorneno.Kcs.Configuration;

/// <summary>
/// This makes it possible to use the EnvironmentId in topic naming
/// </summary>
public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    /// <summary>
    /// Uses the short name of the message type, followed by the EnvironmentId when it is set, as the topic name.
    /// </summary>
    /// <param name="configurer">The Rebus options configurer</param>
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        // Replaces Rebus's default topic naming for every published type.
        configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    /// <summary>
    /// Topic name convention based on the short type name and the EnvironmentId
    /// </summary>
    private class ShortTopicNamesConvention : ITopicNameConvention
    {
        /// <summary>
        /// Sets the topic name using the message type (which should normally not change )
        /// </summary>
        /// <param name="type">The type of the message structure that is going to be sent</param>
        /// <returns>The topic name</returns>
        public string GetTopic(Type type)
        {
            // Only the type name is used, so two message types with the same name in different
            // namespaces map to the same topic.
            string combinedTopic = type.Name;
            string environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(environmentId))
            {
                // For example, type SearchEmployeePresenceRequest with EnvironmentId "dev" gives
                // topic "SearchEmployeePresenceRequest-dev".
                combinedTopic += "-" + environmentId;
            }
            return combinedTopic;
        }
    }
}
