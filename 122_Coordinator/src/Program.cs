/*
 * Hosts the bus endpoint. Main tags the log4net global context with customer, instance and
 * environment ids from environment variables, then creates a Windsor container and runs every
 * installer in this assembly. Those installers register message handlers from this assembly and
 * from the one holding AuthenticationHandler, register the startup services, and configure and
 * start Rebus. Rebus uses Azure Service Bus when its URL variable is set and MSMQ otherwise. Main
 * then resolves every IWantToRunAfterStartingTheBus, calls Start on each and blocks on the console
 * so the process keeps running.
 */
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using Castle.Windsor.Installer;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Prefill.Coordinator;
using System;
using System.Reflection;
using Rebus.Activation;
using log4net;
using log4net.Core;
using Rebus.Handlers;
using Rebus.Handlers.Reordering;
using Rebus.Config;
using Rebus.Compression;
using Rebus.Messages;
using Rebus.NHibernate;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
using Rebus.Routing;
using Rebus.Sagas;
using Rebus.Serialization.Json;
using Rebus.Topic;

public class RebusHost
{
    /// <summary>
    /// One static logger serves both Main and RebusInstaller.
    /// </summary>
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    public static void Main(string[] args)
    {
        try
        {
            // Set log4net context properties from environment variables for log aggregation
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            var container = new WindsorContainer();
            // Installation includes RebusInstaller, which starts the bus, so the services resolved
            // here start only after the bus is running.
            var services = container.Install(FromAssembly.This()).ResolveAll<IWantToRunAfterStartingTheBus>();
            foreach (var service in services)
            {
                service.Start();
            }
            // This blocks the main thread while the bus workers process messages; input on the
            // console lets Main return.
            Console.Read();
        }
        catch (Exception ex)
        {
            // Failures from installation or startup are logged and printed, and Main then returns
            // normally.
            _logger.Error(ex);
            Console.WriteLine(ex);
        }
    }

    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // Transient lifestyle gives a new handler instance per resolution. Registering all
            // interfaces lets a class that implements several IHandleMessages<T> receive each of
            // those message types.
            container.Register(Classes
                .FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<IHandleMessages>()
                .WithServiceAllInterfaces()
                .LifestyleTransient());

            // The second handler assembly is found through the AuthenticationHandler type.
            Assembly coreBaseAssembly = typeof(AuthenticationHandler).Assembly;
            container.Register(
                Classes
                    .FromAssembly(coreBaseAssembly)
                    .BasedOn<IHandleMessages>()
                    .WithServiceAllInterfaces()
                    .LifestyleTransient()
            );
        }
    }
    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // No lifestyle is given, so Windsor's default singleton applies to these startup
            // services.
            container.Register(Classes
                .FromAssembly(Assembly.GetExecutingAssembly())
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
                //updating queue names with environment id when environment id not empty
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                //Rebus config-Starts here
                var myBus = Configure.With(new CastleWindsorContainerAdapter(container))
                                     .Options(o =>
                                     {
                                         // For every message, AuthenticationHandler runs before
                                         // any other handler.
                                         o.SpecifyOrderOfHandlers().First<AuthenticationHandler>();
                                         o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                                         // Parallelism is capped at the worker count, so at most
                                         // that many messages are handled at once.
                                         o.SetMaxParallelism(RebusConfigSettings.Workers);
                                         // Messages that still fail after the configured number of
                                         // attempts go to the "error" queue.
                                         o.RetryStrategy("error", RebusConfigSettings.RetryAttempts);

                                     })
                                    .Logging(l => l.Log4Net())
                                    .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                                    .Routing(r => r.TypeBasedRoutingFromAppConfig())
                                    .Sagas(m => m.StoreInNDb())
                                    .Events(e => e.BeforeMessageSent += (bus, headers, message, context) =>
                                    {
                                        // Only set TTL when it is not -1 (infinite)
                                        if (RebusConfigSettings.TimeToBeReceived != "-1")
                                        {
                                            // The TTL and Express headers are always added
                                            // together, so every message given a time limit is
                                            // also marked express.
                                            headers.Add(Headers.TimeToBeReceived, RebusConfigSettings.TimeToBeReceived);
                                            headers.Add(Headers.Express, "rebus-express");
                                        }
                                    });

                // Check for Azure Service Bus configuration
                var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");

                // An empty or whitespace-only URL selects the MSMQ branch.
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    // Use Azure Service Bus transport
                    // Support message compression for large messages (e.g. prefill files exceeding 256 KB)
                    var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    myBus.Options(o =>
                    {
                        // Compression is enabled only when the variable equals "true", ignoring
                        // case, and the size threshold comes from the settings.
                        if (!string.IsNullOrEmpty(enableCompression) &&
                            string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        // Short topic names are used only with Service Bus, because the MSMQ
                        // branch stores its subscriptions in the database instead.
                        o.UseShortTopicNames();
                    })
                       .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue)
                            .AutomaticallyRenewPeekLock())
                       .Start();
                }
                else
                {
                    // Fall back to MSMQ
                    myBus.Timeouts(x => x.StoreInMemory())
                        .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                        .Subscriptions(m => m.StoreInNDb())
                        .Start();
                }
                //Rebus config-Ends here
            }
            catch (Exception ex)
            {
                // Any configuration error ends the process with exit code 1.
                _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                // Exiting here ends the process at once, so Main never reaches the startup
                // services.
                Environment.Exit(1);
            }
        }
    }

    /// <summary>
    /// Implementations in this assembly are started by Main once the container has been installed.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }
}
/// <summary>
/// Provides the UseShortTopicNames option, which swaps Rebus's topic naming for the convention
/// below.
/// </summary>
public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    // the implementation
    class ShortTopicNamesConvention : ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            // A topic is the type's short name without its namespace, so message types with the
            // same short name in different namespaces share one topic.
            var topicName = type.Name;

            var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(environmentId))
            {
                // For example, StartPrefillRequest with environment id "dev" publishes to
                // "StartPrefillRequest-dev"; with no environment id the bare name is used.
                topicName = topicName + "-" + environmentId;
            }

            return topicName;
        }
    }
}
