/*
 * Entry point of the service process. Main tags log4net output with customer, instance and
 * environment ids, then builds a Windsor container from every installer in this assembly. Those
 * installers register handlers and startup components and configure and start the Rebus bus: over
 * Azure Service Bus when its connection variable is set, and over MSMQ otherwise. After
 * installation, each startup component is started and the process waits on console input.
 */
using System;
using System.Reflection;

using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using Castle.Windsor.Installer;

using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

using log4net;

using Rebus.Compression;
using Rebus.Config;
using Rebus.Serialization.Json;
using Rebus.Handlers;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;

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

            // Installing runs RebusInstaller, which starts the bus, so the bus is already running
            // when ResolveAll and Start are called.
            IWindsorContainer container = new WindsorContainer().Install(FromAssembly.This());
            foreach (IWantToRunAfterStartingTheBus startable in container.ResolveAll<IWantToRunAfterStartingTheBus>())
            {
                startable.Start();
            }

            // Blocks the main thread on console input so the process stays alive while bus workers
            // handle messages.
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
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // Each handler class is registered under all of its interfaces with a transient
            // lifestyle, so every resolve creates a new instance.
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<IHandleMessages>()
                .WithService.AllInterfaces()
                .LifestyleTransient());
        }
    }

    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // No lifestyle is given, so Windsor's default singleton applies and each startup
            // component is created once.
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<IWantToRunAfterStartingTheBus>()
                .WithService.AllInterfaces());
        }
    }

    public class RebusInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            try
            {
                // Adjusts the queue name with the environment id before
                // RebusConfigSettings.InputQueue is read below, so this call must stay first.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                RebusConfigurer configurer = Configure.With(new CastleWindsorContainerAdapter(container))
                    .Options(o =>
                    {
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        o.SetMaxParallelism(RebusConfigSettings.Workers);
                        // After RetryAttempts failed deliveries, a message is moved to the queue
                        // named error.
                        o.RetryStrategy(errorQueueName: "error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                    })
                    .Logging(l => l.Log4Net())
                    // Rebus 8 serializes with System.Text.Json by default; the messages carry their types (BaseDto
                    // lists), as Newtonsoft with type names did before.
                    .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())
                    .Events(e =>
                    {
                        e.BeforeMessageSent += (bus, headers, message, context) =>
                        {
                            // A setting of "-1" sends messages without these two headers. Any
                            // other value is copied unchanged into the time-to-be-received header.
                            if (RebusConfigSettings.TimeToBeReceived != "-1")
                            {
                                headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                headers.Add("rbs2-express", "rebus-express");
                            }
                        };
                    });

                string azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    string enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    configurer.Options(o =>
                        {
                            // Compression is enabled only when the variable equals "true" in any
                            // letter case, with MessageCompressionSize as the size threshold.
                            if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                            }

                            o.UseShortTopicNames();
                        })
                        .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
                        .Start();
                }
                else
                {
                    // MSMQ has no built-in delayed delivery, so deferred messages such as the
                    // hourly cache request wait in an in-memory timeout store and are lost if the
                    // process stops.
                    configurer.Timeouts(x => x.StoreInMemory())
                        .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                        .Start();
                }
            }
            catch (Exception ex)
            {
                _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                // A failure while configuring the bus ends the process with exit code 1, so Main
                // never runs startup components without a bus.
                Environment.Exit(1);
            }
        }
    }

    /// <summary>
    /// Main calls Start once on each implementation, after the container has been installed.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }
}
