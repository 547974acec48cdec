/*
 * Runs the Cdr service as a console process. Main writes the customer, instance and environment
 * ids from environment variables into log4net's global context. It then installs every Windsor
 * installer in this assembly: message handlers, startup services, and the Rebus bus, which is
 * configured and started during installation. After Install returns, every
 * IWantToRunAfterStartingTheBus service is resolved and started. Console.Read then keeps the
 * process alive.
 */
using log4net;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Rebus.CastleWindsor;
using Rebus.Config;
using Rebus.Log4Net;
using Rebus.Compression;
using Rebus.Events;
using Rebus.Handlers;
using Rebus.XmlConfig;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration;
using System;
using System.Collections.Generic;
using System.Reflection;
using Rebus.Activation;
using Rebus.Bus;
using Rebus.Logging;
using Rebus.Msmq;
using Rebus.Persistence.InMem;
using Rebus.Pipeline;
using Rebus.Retry.Simple;
using Rebus.Routing;
using Rebus.Serialization.Json;
using Rebus.Timeouts;
using Rebus.Topic;
using Rebus.AzureServiceBus;
using Rebus.Transport;
using log4net.Core;

public class RebusHost
{
    private static readonly log4net.ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    public static void Main(string[] args)
    {
        try
        {
            //Setting a few properties in log4net's GlobalContext Properties.
            //This ensures that this information is visible in every logs
            GlobalContext.Properties[PropertyNameEnum.CustomerId.ToString()] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            GlobalContext.Properties[PropertyNameEnum.InstanceId.ToString()] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            GlobalContext.Properties[PropertyNameEnum.EnvironmentId.ToString()] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            IWindsorContainer container = new WindsorContainer();
            // Installing from this assembly runs HandlerInstaller, StartupInstaller and
            // RebusInstaller, so the bus has already been started once this call returns.
            container.Install(Castle.Windsor.Installer.FromAssembly.This());
            IEnumerable<IWantToRunAfterStartingTheBus> serviceInterfaces = container.ResolveAll<IWantToRunAfterStartingTheBus>();

            foreach(IWantToRunAfterStartingTheBus serviceInterface in serviceInterfaces)
            {
                serviceInterface.Start();
            }

            // The process lives until a key is read from the console. When Read returns, Main
            // ends.
            Console.Read();
        }
        catch (Exception e)
        {
            // Startup failures are both logged and printed, and Main then returns, which ends the
            // process.
            _logger.Error(e);
            Console.WriteLine(e);
        }
    }

    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // Handlers are transient, so Rebus resolves a new instance for every message and no
            // handler state carries over between messages.
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly()).BasedOn<IHandleMessages>().WithService.AllInterfaces().LifestyleTransient());
        }
    }

    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // Startup services are registered with Windsor's default singleton lifestyle, so each
            // one is created once when Main resolves it.
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly()).
                BasedOn<IWantToRunAfterStartingTheBus>().WithService.AllInterfaces());
        }
    }

    public class RebusInstaller : IWindsorInstaller
    {
        #region IWindsorInstaller Members
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            try
            {

                //Update Rebus queue name with environment variable
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                // The shared options, logging, serialization, routing and send hook are set up
                // here. The transport is chosen afterwards, depending on whether an Azure Service
                // Bus address is configured.
                var configurer = Configure.With(new CastleWindsorContainerAdapter(container))
                                          .Options(o =>
                                          {
                                              //Set various rebus configuration.
                                              o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                                              // Parallelism is set to the worker count, so there
                                              // are as many concurrent handler invocations as
                                              // there are worker threads.
                                              o.SetMaxParallelism(RebusConfigSettings.Workers);

                                              //Sets what is done when error handling is required.
                                              //In this code you can see that the messages are moved to the 'error' queue after the configured number of retries.
                                              o.RetryStrategy("error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts, secondLevelRetriesEnabled: false);
                                          })
                                         .Logging(l => l.Log4Net())
                                         .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                                         .Routing(r => r.TypeBasedRoutingFromAppConfig())
                                         .Events(e =>
                                         {
                                             // Before each outgoing message, the
                                             // time-to-be-received and express headers are added
                                             // unless the setting is "-1", which turns both
                                             // headers off.
                                             e.BeforeMessageSent += (bus, headers, message, context) => // headers and context are same as rebus provides
                                             {
                                                 if (RebusConfigSettings.TimeToBeReceived != "-1")
                                                 {
                                                     headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                                     headers.Add("rbs2-express", "rebus-express");
                                                 }
                                             };
                                         });

                // A non-blank Azure Service Bus address selects that transport. When it is absent,
                // the bus runs on MSMQ with in-memory timeouts.
                var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");

                    configurer.Options(o =>
                    {
                        // Compression is enabled only when the variable equals "True", ignoring
                        // case, since that is what true.ToString() yields.
                        if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, true.ToString(), StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        }
                        // On Azure Service Bus, topics are named by ShortTopicNamesConvention,
                        // which uses the type name plus the environment id.
                        o.UseShortTopicNames();
                    })
                    .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue)
                                        .AutomaticallyRenewPeekLock())
                     .Start();
                }
                else
                {
                    // The MSMQ path stores timeouts in memory, so pending timeouts are lost when
                    // the process restarts.
                    configurer
                        .Timeouts(x => x.StoreInMemory())
                        .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                        .Start();
                }
            }
            catch (Exception exception)
            {
                // Any configuration or start failure ends the process with exit code 1 before Main
                // can resolve the startup services.
                _logger.Error("RebusInstaller.Install: " + exception.Message, exception);
                //Stop the exe.
                //You should check if your windows service is in a restart loop!
                Environment.Exit(1);
            }

        }
        #endregion
    }

    /// <summary>
    /// Implementations are registered by StartupInstaller, and Main calls Start on each of them
    /// once the bus is running.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        #region IWantToRunOnStartup Members
        void Start();
        #endregion
    }
}
