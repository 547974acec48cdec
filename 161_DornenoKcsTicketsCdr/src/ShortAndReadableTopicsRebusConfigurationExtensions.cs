/*
 * Registers a topic naming convention that names each topic after the message type's short name,
 * with the environment id appended when one is set.
 */
using Dorneno.Kcs.Core.Global;
using Rebus.Config;
using Rebus.Injection;
using Rebus.Topic;
using System;

/// <summary>
/// Short and Readable Names Convention API
/// </summary>
public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    /// <summary>
    /// Short and Readable Names Convention
    /// </summary>
    /// <param name="configurer"></param>
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    private class ShortTopicNamesConvention : ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            var name = type.Name;
            var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(environmentId))
            {
                // For example, type AssignTicketResponse with environment id qa gives the topic
                // AssignTicketResponse-qa; with no environment id set, the topic stays
                // AssignTicketResponse.
                name = name + '-' + environmentId;
            }
            return name;
        }
    }
}
