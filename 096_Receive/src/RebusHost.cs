/*
 * Hosts the message bus process. Main copies three environment values into log4net's global
 * context, builds a Castle Windsor container that runs every installer in this assembly, then
 * calls Start on each registered IWantToRunAfterStartingTheBus and waits on console input.
 * HandlerInstaller registers the message handlers, StartupInstaller registers the startup classes,
 * and RebusInstaller configures and starts the bus during installation, choosing Azure Service Bus
 * or MSMQ as the transport. Installation completes before ResolveAll, so the bus is already
 * running when the startup classes are called.
 */
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Dorneno.Kcs.Core.Global;
using log4net;
using log4net.Util;
using Rebus.CastleWindsor;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Log4Net;
using System;
using System.Reflection;

using Dorneno.Kcs.Configuration;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
using Rebus.Routing;
using Rebus.XmlConfig;
using Rebus.Msmq;
using Rebus.AzureServiceBus;

public class RebusHost
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));
    public static void Main(string[] args)
    {
        try
        {
            // log4net layouts can reference these properties, so each log line can carry the
            // customer, instance and environment ids.
            GlobalContext.Properties["CustomerId"] =
                EnvironmentVariablesManager.GetEnvironmentVariable(
                    "ALDEVIK_CustomerId");
            GlobalContext.Properties["InstanceId"] =
                EnvironmentVariablesManager.GetEnvironmentVariable(
                    "ALDEVIK_InstanceId");
            GlobalContext.Properties["EnvironmentId"] =
                EnvironmentVariablesManager.GetEnvironmentVariable(
                    "ALDEVIK_EnvironmentId");


            var startups = new WindsorContainer()
                .Install(Castle.Windsor.Installer.FromAssembly.This())
                .ResolveAll<IWantToRunAfterStartingTheBus>();
            foreach (var startup in startups)
            {
                startup.Start();
            }

            // Console.Read blocks the main thread, which keeps the process up while the bus
            // workers handle messages.
            Console.Read();
        }
        catch (Exception ex)
        {
            // Any failure during setup or startup is logged and printed, and then Main returns.
            _logger.Error(ex);
            Console.WriteLine(ex);
        }
    }

    // DI Setup
    // Castle Windsor container will resolve handler dependencies
    // Any class implementing <IHandleMessage> will become available for injection in ctr.
    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // The transient lifestyle gives a new handler instance each time one is resolved, so
            // handlers keep no state between messages.
            container.Register(
                Classes
                    .FromAssembly(System.Reflection.Assembly.GetExecutingAssembly())
                    .BasedOn(typeof(IHandleMessages))
                    .WithService.AllInterfaces()
                    .LifestyleTransient());
        }
    }

    // Castle Windsor container will resolve IWantToRunAfterStartingTheBus dependencies
    // Any class implementing <IWantToRunAfterStartingTheBus> will have its Start() called by this Host
    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // No lifestyle is given here, so Windsor's default singleton lifestyle applies and
            // each startup class is created once.
            container.Register(
                Classes
                    .FromAssembly(System.Reflection.Assembly.GetExecutingAssembly())
                    .BasedOn(typeof(IWantToRunAfterStartingTheBus))
                    .WithService.AllInterfaces());
        }
    }

    public class RebusInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            try
            {
                // This call runs before InputQueue is read below, so any queue name change it
                // makes applies to the transport.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                var rebusConfigurer = Configure.With(new CastleWindsorContainerAdapter(container))
                    .Options(options =>
                    {
                        // The worker count and the maximum parallelism both take the same
                        // configured value.
                        options.SetNumberOfWorkers(RebusConfigSettings.Workers);

                        options.SetMaxParallelism(RebusConfigSettings.Workers);

                        // set up erro handling
                        options.RetryStrategy("error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                    })
                    .Logging(l => l.Log4Net())
                    .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Routing(r => r.TypeBasedRoutingFromAppConfig());

                // The handler runs for every outgoing message; a TimeToBeReceived setting of "-1"
                // turns both headers off.
                rebusConfigurer.Events(e => {
                    e.BeforeMessageSent += (bus, headers, message, context) =>
                    {
                        if (RebusConfigSettings.TimeToBeReceived != "-1")
                        {
                            // Rebus reads these headers to give the message a time-to-live and to
                            // send it as express, which means it is not persisted by transports
                            // that honour the header.
                            headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                            headers.Add("rbs2-express", "rebus-express");
                        }                            
                    };
                });

                var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                // A non-blank Azure Service Bus connection setting selects that transport;
                // otherwise the bus falls back to MSMQ.
                if (!String.IsNullOrWhiteSpace(azureServiceBusUrl))
                {                        
                    var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    rebusConfigurer
                    .Options(o =>
                    {
                        // Compression is enabled if the setting equals "true"
                        if (!String.IsNullOrEmpty(enableCompression) &&
                            string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            // EnableCompression takes a size threshold, so only payloads larger
                            // than MessageCompressionSize bytes are compressed.
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        }

                        // Legacy KCS naming of topics
                        // USE SHORT AND READABLE TOPIC NAMES
                        o.UseShortTopicNames();
                    })
                   .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue)
                        .AutomaticallyRenewPeekLock() // renew lock on pickedup message
                        )
                        .Start();
                }
                else
                {
                    // With MSMQ, timeouts for deferred messages are kept in memory, so any pending
                    // ones are lost when the process stops.
                    rebusConfigurer
                      .Timeouts(x => x.StoreInMemory())
                      .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue)) // Don't use Deprecated in memory queue.
                      .Start();
                }
            }
            catch (Exception ex)
            {
                // The error is logged with its stack trace. The process then exits with
                // code 1, so a failed bus setup shows up as a failing exit code.
                _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                Environment.Exit(1);
            }
        }
    }

    // Generic interface to allow classes requiring DI to be resolved and executed at app start
    public interface IWantToRunAfterStartingTheBus
    {
        /// <summary>
        /// Main calls this once for each resolved implementation, after the bus has been started.
        /// </summary>
        void Start();
    }
}
