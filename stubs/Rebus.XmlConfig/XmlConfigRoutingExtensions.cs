// Stand-in for Rebus.XmlConfig, which is not served here: reads the endpoint mappings from the
// <rebus><endpoints><add messages="..." endpoint="..."/></endpoints></rebus> section of the
// program's config file into Rebus's type-based router. "messages" names an assembly (all its
// types) or one type ("Namespace.Type, Assembly").
using System;
using System.Configuration;
using System.Reflection;
using Rebus.Routing;
using Rebus.Routing.TypeBased;
using Rebus.XmlConfig;

namespace Rebus.Config
{
    public static class XmlConfigRoutingExtensions
    {
        public static void TypeBasedRoutingFromAppConfig(this StandardConfigurer<IRouter> configurer)
        {
            var router = configurer.TypeBased();
            var section = ConfigurationManager.GetSection(RebusConfigurationSection.SectionName) as RebusConfigurationSection;
            if (section == null) return;

            foreach (EndpointMapping mapping in section.Endpoints)
            {
                var type = Type.GetType(mapping.Messages, false);
                if (type != null)
                {
                    router.Map(type, mapping.Endpoint);
                    continue;
                }

                Assembly assembly;
                try
                {
                    assembly = Assembly.Load(mapping.Messages);
                }
                catch (Exception exception)
                {
                    throw new ConfigurationErrorsException($"The endpoint mapping '{mapping.Messages}' names neither a type nor an assembly that can be loaded", exception);
                }
                foreach (var messageType in assembly.GetTypes())
                {
                    router.Map(messageType, mapping.Endpoint);
                }
            }
        }
    }
}

namespace Rebus.XmlConfig
{
    public class RebusConfigurationSection : ConfigurationSection
    {
        public const string SectionName = "rebus";

        [ConfigurationProperty("endpoints")]
        public EndpointMappingCollection Endpoints => (EndpointMappingCollection)this["endpoints"];
    }

    public class EndpointMappingCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement() => new EndpointMapping();

        protected override object GetElementKey(ConfigurationElement element) => ((EndpointMapping)element).Messages;
    }

    public class EndpointMapping : ConfigurationElement
    {
        [ConfigurationProperty("messages", IsRequired = true, IsKey = true)]
        public string Messages => (string)this["messages"];

        [ConfigurationProperty("endpoint", IsRequired = true)]
        public string Endpoint => (string)this["endpoint"];
    }
}
