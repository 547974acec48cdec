/*
 * Hosts the message handlers as a console process: Main tags log output with ids from environment
 * variables, builds a Windsor container whose installers register handlers and startup classes and
 * configure and start a Rebus bus, then calls Start on each startup class and blocks. Azure
 * Service Bus is used when its connection string variable is set, MSMQ otherwise. A bus setup
 * failure ends the process; other exceptions in Main are logged and printed.
 */
using System;
using System.Reflection;
using Castle.MicroKernel;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Castle.Windsor.Installer;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using log4net;
using Rebus.Activation;
using Rebus.Bus;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
using Rebus.Serialization.Json;

public class RebusHost
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    public static void Main(string[] args)
    {
        try
        {
            // log4net global properties are available to every log event, so layouts can include
            // customer, instance and environment ids.
            GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            // Install(FromAssembly.This()) runs every IWindsorInstaller in this assembly,
            // including RebusInstaller, which starts the bus before this call returns.
            var container = new WindsorContainer()
                .Install(FromAssembly.This());

                    
            // Startables are resolved only after installation, so the bus they subscribe with has
            // already started.
            var startables = container.ResolveAll<IWantToRunAfterStartingTheBus>();
            foreach (var startable in startables)
            {
                startable.Start();
            }
            // Blocks until console input arrives, keeping the process and its bus workers alive;
            // once it returns, Main ends.
            Console.Read();

        }
        catch (Exception exception)
        {
            _logger.Error(exception);
            Console.WriteLine(exception);
        }
    }

    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // Handlers are registered under all their interfaces as transient, so each message
            // gets a fresh wrapper and, with it, a newly built shared handler.
            container.Register(
                Classes.FromAssembly(Assembly.GetExecutingAssembly())
                    .BasedOn<IHandleMessages>()
                    .WithService.AllInterfaces()
                    .LifestyleTransient()
            );
        }

    }

    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            container.Register(
                Classes.FromAssembly(Assembly.GetExecutingAssembly())
                    .BasedOn<IWantToRunAfterStartingTheBus>()
                    .WithService.AllInterfaces()
            );
        }

    }

    public class RebusInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            try
            {
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                var bus = Configure.With(new CastleWindsorContainerAdapter(container))
                    .Options(o =>
                    {
                        // Workers and maximum parallelism take the same configured number, so at
                        // most that many messages are processed concurrently.
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        o.SetMaxParallelism(RebusConfigSettings.Workers);

                        // After the configured number of failed delivery attempts, a message is
                        // moved to the queue named error.
                        o.RetryStrategy(
                            errorQueueName: "error",
                            maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);

                    })

                     .Logging(l =>
                        l.Log4Net()
                     )
                    .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Routing(r =>
                    {
                        r.TypeBasedRoutingFromAppConfig();
                    })
                    .Events(e =>
                    {
                        e.BeforeMessageSent += (bus, headers, message, context) =>
                        {
                            //If there is no time to be received set in CMDB default time to be received will be used from the instance config or from rebus
                            if (RebusConfigSettings.TimeToBeReceived != "-1")
                            {
                                // Set TTL for message expiry. Express mode is enabled to ensure that express queues are used in Azure Service Bus.
                                headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                headers.Add("rbs2-express", "rebus-express");
                            }
                        };

                    });

                string azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    bus.Options(o =>
                    {
                        // Compression is turned on only when the variable equals true in any
                        // letter case, for example TRUE; any other value, or none, leaves messages
                        // uncompressed.
                        if (!string.IsNullOrEmpty(enableCompression) &&
                            string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        }
                        // Replaces the default topic names with the short, environment-suffixed
                        // ones from the extension class.
                        o.UseShortTopicNames();
                    })
                    .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue)
                    .AutomaticallyRenewPeekLock())
                    .Start();
                }
                else
                {
                    // With MSMQ, deferred messages are held in process memory, so they are lost
                    // when the process stops.
                    bus.Timeouts(o => o.StoreInMemory())
                        .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                        .Start();
                }
            }
            catch (Exception e)
            {
                _logger.Error("RebusInstaller.Install: " + e.Message, e);
                // The process exits with code 1 when bus setup fails, after logging the exception.
                Environment.Exit(1);
            }
        }
    }

    /// <summary>
    /// Implemented by classes that must run once the bus exists; StartupInstaller registers each
    /// implementation in this assembly, and Main calls Start on each.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }
}
