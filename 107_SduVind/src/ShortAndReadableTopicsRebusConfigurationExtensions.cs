/*
 * Registers a topic naming rule for the Azure Service Bus transport: each topic is named after the
 * message type's short name plus the environment id.
 */
using System;
using Dorneno.Kcs.Core.Global;
using Rebus.Config;

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        configurer.Register<Rebus.Topic.ITopicNameConvention>(c => new ShortTopicNamesConvention());

    }

    private class ShortTopicNamesConvention : Rebus.Topic.ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            // Only the short type name is used. With environment id 7, CacheFaqDataRequest becomes
            // CacheFaqDataRequest-7; with no id set, the name stays CacheFaqDataRequest.
            string topicName = type.Name;
            string uniqueEnvironmentIdVariableValue = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (string.IsNullOrEmpty(uniqueEnvironmentIdVariableValue) == false)
            {
                topicName = string.Concat(topicName, "-", uniqueEnvironmentIdVariableValue);
            }
            return topicName;
        }
    }
}
