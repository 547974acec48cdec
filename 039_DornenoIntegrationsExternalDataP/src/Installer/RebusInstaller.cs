/*
 * Sets up and starts a Rebus message bus in a Castle Windsor container, but only after
 * configuration bootstrapping succeeds. Install runs BootStraper.Start first. If that fails, it
 * writes an event-log error and throws. Otherwise it wires Rebus to the container, log4net, MSMQ,
 * and the Rebus config section, then creates and starts the bus.
 */
namespace Dorneno.Integrations.ExternalData.ProcessEventsUpdate.Installer {
    using System;
    using Castle.MicroKernel.Registration;
    using Castle.Windsor;
    using Dorneno.Integrations.Common.Diagnostics;
    using global::Rebus.Castle.Windsor;
    using global::Rebus.Configuration;
    using global::Rebus.Log4Net;
    using global::Rebus.Transports.Msmq;
    using log4net;

    public class RebusInstaller : IWindsorInstaller
    {
        private static readonly ILog Logger = log4net.LogManager.GetLogger(typeof(RebusInstaller));

        /// <summary>
        /// Initializes the configurations and starts the bus in the windsor container.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="store">The store.</param>
        /// <exception cref="System.Exception">This exception is thrown when the configurations fail to initialize</exception>
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            try
            {
                // A false result stops the install before any bus is configured, so the container
                // never gets a half-configured bus.
                if (!Dorneno.Integrations.Configuration.BootStraper.Start("BG_PEH", false))
                {
                    var errorMsg = "Failed to Initialize Configurations.";
                    var Source = "Dorneno.Integrations.StUFBG.ProcessEventUpdate";
                    EventViewer.LogError(Dorneno.Integrations.Common.Diagnostics.LogType.PollingAgent, Source, errorMsg);
                    throw new Exception(errorMsg);
                }

                Configure.With(new WindsorContainerAdapter(container))
                         .Logging(l => l.Log4Net())
                         .Transport(t =>
                         {
                             // The input queue name is read from app config rather than passed in
                             // code.
                             t.UseMsmqAndGetInputQueueNameFromAppConfig();
                         })
                         .MessageOwnership(d => d.FromRebusConfigurationSection())
                         .CreateBus()
                         .Start();
            }
            catch (Exception ex)
            {
                // Any failure, including the configuration exception thrown above, is logged here
                // before being rethrown to the caller.
                RebusInstaller.Logger.Error(ex);
                throw ex;
            }
        }
    }
}
