/*
 * Registers a topic naming convention that uses a message type's simple name, plus a hyphen and
 * the environment id when that variable is set; SearchOrganizationRequest with id test becomes
 * SearchOrganizationRequest-test.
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
        configurer.Register<ITopicNameConvention>((IResolutionContext c) => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention : ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            // The namespace is dropped, so two message types with the same name share one topic.
            var topicName = type.Name;
            var environment = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(environment))
            {
                topicName = topicName + "-" + environment;
            }
            return topicName;
        }
    }
}
