using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using log4net;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
using Rebus.Serialization.Json;
using System;
using System.Reflection;

namespace RebusHost
{
    /// <summary>
    /// A component's task that starts right after the bus has started (its subscriptions).
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }

    /// <summary>
    /// Starts the connector: installs the handlers and the bus, then runs its startup tasks, as
    /// the other connectors start.
    /// </summary>
    public class RebusHost
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

        public static void Main(string[] args)
        {
            try
            {
                GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
                GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
                GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

                var container = new WindsorContainer().Install(Castle.Windsor.Installer.FromAssembly.This());
                foreach (var startable in container.ResolveAll<IWantToRunAfterStartingTheBus>())
                {
                    startable.Start();
                }

                /* Press <ENTER> to exit. */
                Console.Read();
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                Console.WriteLine(ex);
            }
        }

        public class HandlerInstaller : IWindsorInstaller
        {
            public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
            {
                container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
                    .BasedOn(typeof(IHandleMessages))
                    .WithService.AllInterfaces()
                    .LifestyleTransient());
            }
        }

        public class StartupInstaller : IWindsorInstaller
        {
            public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
            {
                container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
                    .BasedOn<IWantToRunAfterStartingTheBus>()
                    .WithService.AllInterfaces());
            }
        }

        public class RebusInstaller : IWindsorInstaller
        {
            public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
            {
                try
                {
                    RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                    var configurer = Configure.With(new CastleWindsorContainerAdapter(container))
                        .Options(o =>
                        {
                            o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                            o.SetMaxParallelism(RebusConfigSettings.Workers);
                            o.RetryStrategy(maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                        })
                        .Logging(l => l.Log4Net())
                        .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                        .Routing(r => r.TypeBasedRoutingFromAppConfig())
                        .Events(e => e.BeforeMessageSent += (bus, headers, message, context) =>
                        {
                            if (RebusConfigSettings.TimeToBeReceived != "-1")
                            {
                                headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                headers.Add("rbs2-express", "rebus-express");
                            }
                        });
                    var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                    if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                    {
                        configurer.Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock()).Start();
                    }
                    else
                    {
                        configurer.Timeouts(x => x.StoreInMemory())
                            .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                            .Start();
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                    Environment.Exit(1);
                }
            }
        }
    }
}
