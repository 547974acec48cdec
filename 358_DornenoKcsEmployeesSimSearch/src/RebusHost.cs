using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Rebus.AzureServiceBus;
using log4net;
using System;
using System.Reflection;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Castle.Windsor.Installer;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Retry.Simple;
using Rebus.Compression;
using Rebus.Persistence.InMem;

/// <summary>
/// Console host that installs every Windsor installer in this assembly, then starts each startup
/// runner once the bus is configured.
/// </summary>
public class RebusHost
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    public static void Main(string[] args)
    {
        try
        {
            // These log4net global properties are set before the container is built so that every
            // log line, including those written during installation, carries them.
            GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            var container = new WindsorContainer();
            // Installing runs RebusInstaller, which configures and starts the bus, so the runners
            // resolved below can rely on a running bus.
            var installed = container.Install(FromAssembly.This());

            var runners = installed.ResolveAll<IWantToRunAfterStartingTheBus>();

            foreach (var runner in runners)
            {
                runner.Start();
            }

            // Blocks the main thread so the process keeps handling messages until a key is read
            // from the console.
            Console.Read();
        }
        catch (Exception ex)
        {
            _logger.Error(ex);
            Console.WriteLine(ex);
        }
    }

    /// <summary>
    /// Handlers are transient, so each message gets a new handler instance.
    /// </summary>
    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            container.Register(Classes
                .FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<IHandleMessages>()
                .WithService.AllInterfaces()
                .LifestyleTransient());
        }
    }

    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            container.Register(Classes
                .FromAssembly(Assembly.GetExecutingAssembly())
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
                // The queue name must include the environment id before InputQueue is read below.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                var rebusConfigurer = Configure.With(new CastleWindsorContainerAdapter(container))
                    .Options(o =>
                    {
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        // Parallelism equals the worker count, so each worker handles at most one
                        // message at a time.
                        o.SetMaxParallelism(RebusConfigSettings.Workers);
                        // After RetryAttempts failed deliveries a message moves to the queue named
                        // "error".
                        o.RetryStrategy(errorQueueName: "error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                    })
                    .Logging(l => l.Log4Net())
                    .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())
                    .Events(e =>
                    {
                        e.BeforeMessageSent += (bus, headers, message, context) => {
                            // "-1" turns off time-to-be-received; any other value adds an expiry
                            // header and marks the message express.
                            if (RebusConfigSettings.TimeToBeReceived != "-1")
                            {
                                headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                headers.Add("rbs2-express", "rebus-express");
                            }
                        };
                    });

                var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");

                // A configured Azure Service Bus URL selects Azure; otherwise MSMQ with in-memory
                // timeouts is used.
                if (!String.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");

                    rebusConfigurer
                        .Options(o =>
                            {
                                // Compression is enabled only when the variable is "true" in any
                                // letter case.
                                if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                                }
                                o.UseShortTopicNames();
                            })
                        .Transport(t => t.UseAzureServiceBus(
                                azureServiceBusUrl,
                                RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
                        .Start();
                }
                else
                {
                    // Timeouts stored in memory are lost on restart, so deferred messages pending
                    // at that moment are not delivered.
                    rebusConfigurer
                        .Timeouts(t => t.StoreInMemory())
                        .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                        .Start();
                }
            }
            catch (Exception e)
            {
                // Exit code 1 is returned because the bus failed to start.
                RebusHost._logger.Error("RebusInstaller.Install: " + e.Message, e);
                Environment.Exit(1);
            }
        }
    }

    /// <summary>
    /// Implementations are resolved and started by Main after every installer has run.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }
}
