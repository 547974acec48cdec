/*
 * Hosts a Rebus message bus in a console process, using Castle Windsor for dependency injection.
 * Main tags log4net output with customer, instance and environment ids, then runs every Windsor
 * installer in the assembly. One installer registers all message handlers and one registers
 * startup tasks. A third configures and starts the bus: on Azure Service Bus when a connection
 * string is set, on MSMQ otherwise. Main then calls Start on each resolved startup task and blocks
 * on console input to keep the process alive. A topic naming convention appends the environment id
 * to topic names, so each environment gets its own topics.
 */
using System;
using System.Reflection;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.Registration.Lifestyle;
using Castle.Windsor;
using Dorneno.Kcs.Configuration;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Global;
using log4net;
using Rebus.Config;
using Rebus.Serialization.Json;
using Rebus.Messages;
using Rebus.Persistence.InMem;
using Rebus.Compression;
using Rebus.Topic;
using Rebus.Injection;
using Rebus.Routing;
using Rebus.Retry.Simple;

public class RebusHost
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    public static void Main(string[] args)
    {
        try
        {
            // These global properties are available to log4net layouts for every log entry written
            // in the process.
            GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            IWindsorContainer container = new WindsorContainer();
            // Runs every IWindsorInstaller in this assembly, including the nested ones below. The
            // bus is started from inside RebusInstaller during this call.
            container.Install(Castle.Windsor.Installer.FromAssembly.This());

            // Startup tasks are resolved after installation, so they run once the bus has been
            // configured and started.
            IWantToRunAfterStartingTheBus[] runThisAtStartup = container.ResolveAll<IWantToRunAfterStartingTheBus>();

            foreach (var task in runThisAtStartup)
            {
                task.Start();
            }

            //This just keeps the console open so we can see messages being received:
            Console.Read();
        }
        catch (Exception ex)
        {
            // Startup failures are logged and printed, and then Main returns.
            _logger.Error(ex);
            Console.WriteLine(ex);
        }
    }

    /// <summary>
    /// Installs all handlers in our container
    /// </summary>
    public class HandlerInstaller : IWindsorInstaller
    {
        /// <summary>
        /// Every class implementing a handler interface is registered under all its interfaces with
        /// the transient lifestyle. The container therefore creates a new handler for each
        /// resolution and injects dependencies such as IBus into its constructor.
        /// </summary>
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            container.Register(
                Castle.MicroKernel.Registration.Classes
                    .FromAssembly(Assembly.GetExecutingAssembly())
                         .BasedOn<IHandleMessages>().WithService.AllInterfaces().LifestyleTransient()
                );
        }
    }

    /// <summary>
    /// Installs all IWantToRunAfterStartingTheBus classes.
    /// </summary>
    public class StartupInstaller : IWindsorInstaller
    {
        /// <summary>
        /// No lifestyle is given here, so Windsor's default singleton lifestyle applies to startup
        /// tasks.
        /// </summary>
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            container.Register(
                Castle.MicroKernel.Registration.Classes
                    .FromAssembly(Assembly.GetExecutingAssembly())
                        .BasedOn<IWantToRunAfterStartingTheBus>().WithService.AllInterfaces()
                );
        }
    }

    /// <summary>
    /// This installer will start our bus automatically if it's registered in the container when the container is built
    /// </summary>
    public class RebusInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            try
            {
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                var rebus = Rebus.Config.Configure.With(new CastleWindsorContainerAdapter(container))
                .Options(o =>
                {
                    // Worker count and the parallelism limit share one setting, so no more
                    // messages are handled at once than there are workers.
                    o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                    o.SetMaxParallelism(RebusConfigSettings.Workers);
                    // A message that fails RetryAttempts deliveries is moved to the queue named
                    // error.
                    o.RetryStrategy(errorQueueName: "error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                })
                .Logging(l => l.Log4Net())
                .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                .Routing(r => r.TypeBasedRoutingFromAppConfig())
                .Events(e =>
                 {
                     e.BeforeMessageSent += (bus, headers, message, context) =>
                     {
                         // A value of -1 means no expiry. Any other value is added as a
                         // time-to-be-received header and also marks the message express, which
                         // Rebus treats as non-durable.
                         if (RebusConfigSettings.TimeToBeReceived != "-1")
                         {
                             headers.Add(Headers.TimeToBeReceived, RebusConfigSettings.TimeToBeReceived);
                             headers.Add(Headers.Express, "rebus-express");
                         }
                     };

                 });

                string azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");

                // A non-empty Azure Service Bus connection string selects that transport.
                // Otherwise the bus uses MSMQ.
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    rebus.Options(o =>
                    {
                        // Compression is enabled only when the variable equals true in any letter
                        // case. It then applies to message bodies above the configured size.
                        if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        }

                        o.UseShortTopicNames();
                    })
                    .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue)
                    .AutomaticallyRenewPeekLock()).Start();
                }
                else
                {
                    // On MSMQ, deferred messages, such as the handler's rescheduled request, are
                    // held in process memory until they are due.
                    rebus.Timeouts(x => x.StoreInMemory())
                        .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                        .Start();
                }
            }
            catch (Exception ex)
            {
                // The exception is logged; the process then ends with exit code 1.
                _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                Environment.Exit(1);
            }
        }
    }

    /// <summary>
    /// Implemented by classes that must run once the bus is up. Main resolves every implementation
    /// and calls Start on each.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }
}

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    public static void UseShortTopicNames(
        this OptionsConfigurer configurer)
    {
        // Replaces Rebus's topic naming convention. It is applied only on the Azure Service Bus
        // path.
        configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention : ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            // Only the type's short name is used, so the namespace and assembly do not appear in
            // the topic. Example: type CacheKeywordPopularItemRequest with environment id 7 gives
            // CacheKeywordPopularItemRequest-7. Without an id, the name is returned alone.
            var topicName = type.Name;

            var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            if (!string.IsNullOrEmpty(environmentId))            
            {
                topicName = topicName + "-" + environmentId;                                
            }
            
            return topicName;
        }
    }
}
