/*
 * Registers a Rebus topic naming convention that names each topic after the message type's short
 * name, with the environment id appended when one is set.
 */
using Dorneno.Kcs.Core.Global;
using Rebus.Injection;
using Rebus.Topic;

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    /// <summary>
    /// Short names are {event}-{envid}
    /// </summary>
    public static void UseShortTopicNames(this Rebus.Config.OptionsConfigurer configurer)
    {
        configurer.Register<ITopicNameConvention>(_ => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention : ITopicNameConvention
    {
        public string GetTopic(System.Type type)
        {
            var topicName = type.Name;
            var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(environmentId))
            {
                // For type FetchPhoneStatusRequest and environment id "dev" this gives
                // "FetchPhoneStatusRequest-dev"; without an id the bare type name is used.
                topicName = $"{topicName}-{environmentId}";
            }
            return topicName;
        }
    }
}
