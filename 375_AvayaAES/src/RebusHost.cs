/*
 * Hosts the Rebus message endpoint inside a Castle Windsor container. Main tags log4net's global
 * context with customer, instance and environment IDs read from environment variables, then runs
 * the installers in this assembly. One installer registers the message handlers, one registers the
 * startup classes, and one configures and starts the bus over Azure Service Bus or MSMQ. Main then
 * calls Start on each resolved IWantToRunAfterStartingTheBus and blocks on console input to keep
 * the process alive. The topic convention appends the environment ID to bare type names.
 */
using System;
using log4net;
using Castle.Windsor;
using Castle.Windsor.Installer;
using Rebus.Activation;
using Rebus.Config;
using Rebus.Bus;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.MicroKernel.Registration;
using System.Reflection;
using Rebus.Injection;
using Rebus.Handlers;
using Dorneno.Kcs.Configuration;
using Rebus.Transport;
using Rebus.Compression;
using Rebus.Routing;
using Rebus.Transport.InMem;
using Rebus.Msmq;
using Rebus.Timeouts;
using Rebus.Persistence.InMem;
using Rebus.Pipeline;
using Rebus.Retry.Simple;
using Rebus.Topic;

/// <summary>
/// Main class for Rebus server
/// </summary>
public class RebusHost
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));
    /// <summary>
    /// main startup function called from the base HandlerService class
    /// </summary>
    /// <param name="args"></param>
    public static void Main(string[] args)
    {
        try
        {
            // These properties are available to log4net layouts for every entry logged afterwards.
            GlobalContext.Properties["CustomerId"] = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            GlobalContext.Properties["InstanceId"] = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            GlobalContext.Properties["EnvironmentId"] = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            var container = new WindsorContainer();
            // Installing runs HandlerInstaller, StartupInstaller and RebusInstaller, so the bus is
            // configured and started inside this call, before any startup service is resolved.
            container
                .Install(FromAssembly.This());

            var services = container
                        .ResolveAll<IWantToRunAfterStartingTheBus>();
            // Start is called once per registered implementation; an exception skips the remaining
            // services and ends in the catch below.
            foreach (var service in services)
            {
                service.Start();
            }
            // Blocks until a character is read from standard input; without it, Main would return
            // and the process would exit.
            System.Console.Read();
        }
        catch (Exception ex)
        {
            _logger.Error(ex);
            System.Console.WriteLine(ex);
        }
    }

    /// <summary>
    /// installer to register handlers that are implementing <see cref="IHandleMessages{T}"/> interface. Must be registered before run time
    /// </summary>
    public class HandlerInstaller : IWindsorInstaller
    {
        /// <summary>
        /// Registering handlers in container
        /// </summary>
        /// <param name="container"></param>
        /// <param name="store"></param>
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // The transient lifestyle gives each resolution a new handler instance, and
            // registering all interfaces lets Rebus resolve a handler by its closed
            // IHandleMessages<T> type.
            container.Register(
                Classes
                    .FromAssembly(Assembly.GetExecutingAssembly())
                    .BasedOn<IHandleMessages>()
                    .WithService.AllInterfaces()
                    .LifestyleTransient());
        }
    }
    /// <summary>
    /// installer to register StarterClass that is implementing the <see cref="IWantToRunAfterStartingTheBus"/> interface. Must be registered before run time
    /// </summary>
    public class StartupInstaller : IWindsorInstaller
    {
        /// <summary>
        /// Registering startup class in container
        /// </summary>
        /// <param name="container"></param>
        /// <param name="store"></param>
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // No lifestyle is set, so Windsor's default singleton applies and each startup class
            // is created once.
            container.Register(
                Classes
                    .FromAssembly(Assembly.GetExecutingAssembly())
                    .BasedOn<IWantToRunAfterStartingTheBus>()
                    .WithService.AllInterfaces());
        }
    }

    /// <summary>
    /// Registering the Rebus components in container
    /// </summary>
    public class RebusInstaller : IWindsorInstaller
    {
        /// <summary>
        /// defines the Bus configuration. It is one time creation per startup
        /// Service bus configuration
        /// </summary>
        /// <param name="container"></param>
        /// <param name="store"></param>
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            try
            {
                // Runs before RebusConfigSettings.InputQueue is read for the transport below.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                RebusConfigurer configure = Configure
                   .With(new CastleWindsorContainerAdapter(container))
                   .Options(o =>
                   {
                       o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                       o.SetMaxParallelism(RebusConfigSettings.Workers);
                       // A message that fails RetryAttempts deliveries goes to the 'error' queue
                       // without second-level retries; error details are never truncated, and a
                       // message's failures are tracked for 10 minutes.
                       o.RetryStrategy(errorQueueName: "error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts, secondLevelRetriesEnabled: false, errorDetailsHeaderMaxLength: Int32.MaxValue, errorTrackingMaxAgeMinutes: 10);

                   })
                   .Logging(l => l.Log4Net())
                   .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                   .Routing(r => r.TypeBasedRoutingFromAppConfig())
                   .Events(e =>
                   {
                       // Runs for every outgoing message: unless TimeToBeReceived is the string
                       // '-1', it adds the time-to-be-received and express headers, and '-1'
                       // leaves messages without them.
                       e.BeforeMessageSent += (bus, headers, message, context) =>
                       {
                           if (RebusConfigSettings.TimeToBeReceived != "-1")
                           {
                               headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                               headers.Add("rbs2-express", "rebus-express");
                           }

                       };
                   });


                // A non-blank Azure Service Bus URL selects the Azure transport; otherwise MSMQ is
                // used, with timeouts held in memory, which are lost when the process stops.
                string azureServiceBusUrl = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var enableCompression = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    configure
                        .Options(o =>
                        {
                            // Compression is turned on only when the variable equals 'true' in any
                            // letter case; an empty or missing value leaves it off.
                            if (!String.IsNullOrEmpty(enableCompression) &&
                                String.Compare( enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                            }
                            // Short topic names apply only in the Azure branch; the MSMQ branch
                            // keeps Rebus's default topic naming.
                            o.UseShortTopicNames();
                        })
                        .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
                        .Start();
                }
                else
                {
                    configure
                    .Timeouts(x => x.StoreInMemory())
                    .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                    .Start();
                }

            }
            catch (Exception ex)
            {
                _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                // Exit code 1 is returned because bus setup failed, after the exception is logged.
                Environment.Exit(1);
            }

        }
    }

    /// <summary>
    /// Implementations are resolved and started by Main after the installers, including bus
    /// startup, have run.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }
}
/// <summary>
/// Provides the options extension that swaps Rebus's topic naming for ShortTopicNamesConvention.
/// </summary>
public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    /// <summary>
    /// Configures Rebus to use shorter topic names that strip away the assembly name qualifiers
    /// </summary>
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        configurer.Register<ITopicNameConvention>(c =>
        {
            return new ShortTopicNamesConvention();
        });
    }

    class ShortTopicNamesConvention : ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            // Uses the type name without namespace or assembly; with environment ID 'E1',
            // CacheAvailabilityResponse maps to 'CacheAvailabilityResponse-E1', and with no ID set
            // it stays 'CacheAvailabilityResponse'. The environment variable is read on every
            // call.
            var topicName = type.Name;
            var environmentId = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(environmentId)) {
                topicName = topicName + "-" + environmentId;
            }
            return topicName;
        }
    }
}
