using System;
using Dorneno.Kcs.Core.Global;
using Rebus.Config;
using Rebus.Topic;

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    /// <summary>
    /// Configures the bus to use a marginally shorter form of the type names in the topic string.
    /// </summary>
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        configurer.Register<ITopicNameConvention>((c) => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention : ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            // Uses the type name without its namespace, so two message types with the same name in
            // different namespaces share one topic.
            var shortName = type.Name;

            var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            // With environment "Test", a type named CacheEmployeeResponse maps to topic
            // "CacheEmployeeResponse-Test".
            if (!string.IsNullOrEmpty(environmentId))
            {
                shortName += "-" + environmentId;
            }

            return shortName;
        }
    }
}
