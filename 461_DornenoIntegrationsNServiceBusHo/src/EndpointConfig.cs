using Dorneno.Integrations.Configuration;
using NServiceBus;
using System;

namespace Dorneno.Integrations.NServiceBusHost
{
    public class EndpointConfig : IConfigureThisEndpoint, AsA_Server, IWantCustomInitialization
    {
        private const string REFRESHSECTIONS = "RefreshSections";
        private ConfigurationWatcher configurationWatcher;

        public virtual void Init()
        {
            Configure.With()
                .SpringFrameworkBuilder()
                .BinarySerializer()
                .Log4Net();

            log4net.Config.XmlConfigurator.Configure();
            SetLoggingLibrary.Log4Net();

            BootStraper.Start("rs");
        }

        private void configurator_OnRefreshSectionHandled(object sender, EventArgs e)
        {
            log4net.Config.XmlConfigurator.Configure();
            SetLoggingLibrary.Log4Net();
        }
    }
}
