/*
 * Builds an NServiceBus endpoint configuration with XML serialization, loads log4net settings from
 * the application config, then starts a bootstrapper; a private handler reloads the log4net
 * settings whenever it is raised.
 */
using Dorneno.Integrations.Configuration;
using NServiceBus;
using System;

namespace Dorneno.Integrations.NServiceBusHost
{
    public class EndpointConfig
    {
        private const string REFRESHSECTIONS = "RefreshSections";
        private ConfigurationWatcher configurationWatcher;

        public EndpointConfiguration Configuration { get; protected set; }

        public virtual void Init()
        {
            // GetType() returns the runtime type, so a derived class names the endpoint after its
            // own namespace.
            Configuration = new EndpointConfiguration(GetType().Namespace);
            Configuration.UseSerialization<XmlSerializer>();

            log4net.Config.XmlConfigurator.Configure();

            BootStraper.Start("rs");
        }

        private void configurator_OnRefreshSectionHandled(object sender, EventArgs e)
        {
            log4net.Config.XmlConfigurator.Configure();
        }
    }
}
