/*
 * Replaces Rebus's topic naming with a convention that uses the bare type name, suffixed with the
 * environment id when one is set.
 */
using System;
using Rebus.Bus;
using Rebus.Config;
using Rebus.Injection;
using Rebus.Topic;
using Rebus.Transport;
using Dorneno.Kcs.Core.Global;

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention: ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            // For example, SearchNewsRequest becomes "SearchNewsRequest-dev" when the id is dev
            // and stays "SearchNewsRequest" when unset; the namespace is dropped.
            var sresult = type.Name;
            var envId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!String.IsNullOrEmpty(envId))
            {
                sresult += "-" + envId;
            }
            
            return sresult;
        }
    }
}
