/*
 * Names Rebus topics by bare type name plus environment id, giving each environment its own topic
 * per message type.
 */
using Rebus.Injection;
using Rebus.Topic;
using System;
using Rebus.Config;
using Dorneno.Kcs.Core.Global;

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        configurer.Register<ITopicNameConvention>(c => new ShortAndReadableTopicsRebusConfigurationExtensions.ShortTopicNamesConvention(), null);
    }

    private class ShortTopicNamesConvention : ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            // Type.Name drops the namespace, so CheckEmailCountRequest with environment id 7
            // becomes CheckEmailCountRequest-7.
            string topic = type.Name;
            string environmentVariable = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(environmentVariable))
            {
                topic = topic + "-" + environmentVariable;
            }
            return topic;
        }
    }
}
