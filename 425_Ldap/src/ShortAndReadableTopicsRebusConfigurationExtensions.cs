/*
 * Registers a Rebus topic naming rule that uses the message type's short name, with the
 * environment id appended when that variable is set. For example, AuthenticationRequest in
 * environment dev becomes the topic AuthenticationRequest-dev.
 */
using System;
using Rebus.Config;
using Rebus.Injection;
using Rebus.Topic;

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        configurer.Register<ITopicNameConvention>((c => new ShortTopicNamesConvention()));
    }

    class ShortTopicNamesConvention : ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            var topicName = type.Name;
            var environment = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(environment))
            {
                topicName += $"-{environment}";
            }
            return topicName;
        }
    }
}
