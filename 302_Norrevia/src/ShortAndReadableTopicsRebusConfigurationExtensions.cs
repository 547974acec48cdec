/*
 * Replaces Rebus's topic naming with the message type's short name, followed by a dash and the
 * ALDEVIK_EnvironmentId value when that variable is set; for example, CacheEmployeeResponse in
 * environment dev gives CacheEmployeeResponse-dev.
 */
using System;
using Dorneno.Kcs.Core.Global;
using Rebus.Config;
using Rebus.Injection;
using Rebus.Topic;

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    // Extension of the default and shorter typeName, with the environment added to it for uniqueness
    class ShortTopicNamesConvention : ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            // The namespace is not included, so same-named types from different namespaces share a
            // topic; the environment variable is read on every call.
            string typeName = type.Name;
            string environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(environmentId))
            {
                typeName = typeName + "-" + environmentId;
            }
            
            return typeName;
        }
    }
}
