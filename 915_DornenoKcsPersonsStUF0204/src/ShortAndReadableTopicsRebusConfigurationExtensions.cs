using Dorneno.Kcs.Core.Global;
using Rebus.Config;
using Rebus.Topic;

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention : ITopicNameConvention
    {
        /// <summary>
        /// Example: a type named SearchPersonRequest in environment "acc" gives
        /// "SearchPersonRequest-acc"; with no environment id the bare type name is used.
        /// </summary>
        public string GetTopic(System.Type type)
        {
            var returnType = type.Name;
            var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(environmentId))
            {
                returnType = returnType + "-" + environmentId;
            }
            return returnType;
        }
    }
}
