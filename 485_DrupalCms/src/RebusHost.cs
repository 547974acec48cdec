/*
 * Hosts the message endpoint as a console process. Main tags log4net output with three ids taken
 * from the environment and builds a Windsor container whose installers register the message
 * handlers, the startup hooks and the Rebus bus. It then runs each startup hook and blocks on
 * console input. The bus uses Azure Service Bus when the service-bus URL variable is non-blank,
 * and otherwise MSMQ with in-memory timeouts.
 */
using System;
using System.Reflection;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using Castle.Windsor.Installer;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration;
using log4net;
using Rebus.CastleWindsor;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Msmq;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
using Rebus.Serialization.Json;
using Rebus.Routing;
using Rebus.Transport;
using Rebus.Topic;
using Rebus.Injection;
using Rebus.XmlConfig;

using Rebus.AzureServiceBus;

public class RebusHost
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    public static void Main(string[] args)
    {
        try
        {
            // These global properties are set before the container installs, so log lines written
            // during bus setup already carry them.
            GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            // create a Windsor container and register the handlers
            var container = new WindsorContainer().Install(FromAssembly.This());

            // let Windsor find all implementations of IWantToRunAfterStartingTheBus, so we can run custom boostrapping code
            foreach (var bootstrapper in container.ResolveAll<IWantToRunAfterStartingTheBus>())
            {
                // This runs only after installation has returned, so the bus has started and IBus
                // can be injected into each hook.
                bootstrapper.Start();
            }
            // Blocks the main thread until console input arrives, while the bus workers go on
            // handling messages on their own threads.
            Console.Read();
        }
        catch (Exception exception)
        {
            _logger.Error(exception);
            Console.WriteLine(exception);
        }
    }

    /// <summary>
    /// Registers every handler class in this assembly under all its interfaces with a transient
    /// lifestyle, so Rebus gets a new instance each time it resolves handlers.
    /// </summary>
    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            container.Register(
                    Classes
                        .FromAssembly(Assembly.GetExecutingAssembly())
                        .BasedOn<IHandleMessages>()
                        .WithService.AllInterfaces()
                        .LifestyleTransient()
                );
        }
    }

    /// <summary>
    /// No lifestyle is given, so Windsor's default singleton applies and each startup hook is
    /// created once.
    /// </summary>
    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            container.Register(
                    Classes
                        .FromAssembly(Assembly.GetExecutingAssembly())
                        .BasedOn<IWantToRunAfterStartingTheBus>()
                        .WithService.AllInterfaces()
                );
        }
    }

    /// <summary>Installs Rebus at container initialization for the current assembly</summary>
    public class RebusInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            try
            {
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                var rebusConfigurer = Configure.With(
                        new CastleWindsorContainerAdapter(container)
                    )
                    .Options(o =>
                    {
                        // One setting caps both the worker thread count and the number of messages
                        // handled in parallel.
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        o.SetMaxParallelism(RebusConfigSettings.Workers);
                        // A message that fails RetryAttempts deliveries is moved to the queue
                        // named error.
                        o.RetryStrategy(errorQueueName: "error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                    })
                    // Messages carry their .NET type names (DTO lists typed as their base class),
                    // as Newtonsoft with type names did before.
                    .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Logging(l => l.Log4Net()) // logs information to the configured log4net appenders
                    .Routing(r => r.TypeBasedRoutingFromAppConfig()) // It allows route specific message to a specific queue.
                    .Events(e =>
                    {
                        e.BeforeMessageSent += (bus, headers, message, context) =>
                        {
                            // The value -1 turns the time-to-live off. Any other value is attached
                            // to every outgoing message together with the express header, which
                            // makes Rebus send the message non-durably.
                            if (RebusConfigSettings.TimeToBeReceived != "-1")
                            {
                                // Add rejects duplicate keys, so the send throws if a message
                                // already carries either header.
                                headers.Add(Rebus.Messages.Headers.TimeToBeReceived, RebusConfigSettings.TimeToBeReceived);
                                headers.Add(Rebus.Messages.Headers.Express, "rebus-express");
                            }
                        };
                    });

                var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");

                    rebusConfigurer.Options(o =>
                    {
                        // Compression is enabled only for a case-insensitive true, such as TRUE.
                        // Message bodies larger than MessageCompressionSize bytes are then
                        // compressed.
                        if (!string.IsNullOrEmpty(enableCompression) && (string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0))
                        {
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        }

                        o.UseShortTopicNames();
                    }).Transport(t => t
                            .UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue)
                            .AutomaticallyRenewPeekLock()
                    ).Start();
                }
                else
                {
                    // MSMQ has no native deferral, so deferred messages such as the startup cache
                    // request are held in memory and are lost if the process stops before they are
                    // due.
                    rebusConfigurer.Timeouts(x => x.StoreInMemory())
                    .Transport(t => t
                            .UseMsmq(RebusConfigSettings.InputQueue)
                    ).Start();
                }
            }
            catch (Exception exception)
            {
                _logger.Error("RebusInstaller.Install: " + exception.Message, exception);
                // A failed bus setup ends the process with exit code 1 after the error is logged.
                Environment.Exit(1);
            }
        }
    }

    /// <summary>
    /// Implemented by classes that need the started bus. StartupInstaller registers them, and Main
    /// calls Start once on each.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        /// <summary>Called on initialization of the container and starts the application, making it handle messages</summary>
        void Start();
    }
}

/// <summary>
/// Convention that names topics after the message type, suffixed with the environment id when one is set.
/// </summary>
public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        // Registering this convention makes Rebus use it in place of its default topic naming.
        configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention : ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            // Only the short type name is used, so types with the same name in different
            // namespaces share a topic. For example, SearchProductRequest becomes
            // SearchProductRequest-dev when the environment id is dev, and stays
            // SearchProductRequest when the id is empty or unset.
            var topic = type.Name;

            var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (string.IsNullOrEmpty(environmentId) == false)
            {
                topic = topic + "-" + environmentId;
            }

            return topic;
        }
    }
}
