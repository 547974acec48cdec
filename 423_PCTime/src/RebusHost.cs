/*
 * Hosts the handlers on a Rebus bus inside a Castle Windsor container. Main sets log4net context
 * properties from environment variables, then installs every installer in the assembly. One
 * installer registers the message handlers, another registers the post-start hooks, and a third
 * configures and starts the bus. Azure Service Bus is used when its URL variable is set, otherwise
 * MSMQ with in-memory timeouts. After the installers have run, Main starts every resolved
 * IWantToRunAfterStartingTheBus and blocks on console input. A topic-name convention appends the
 * environment id to type names.
 */
using System;
using System.Reflection;
using Castle.Windsor;
using Castle.Windsor.Installer;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Routing.TypeBased;
using Rebus.Timeouts;
using Rebus.Persistence.InMem;
using Rebus.CastleWindsor;
using Castle.MicroKernel;
using Rebus.Logging;
using log4net;
using ILog = log4net.ILog;
using Rebus.AzureServiceBus;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Retry.Simple;
using Rebus.Transport;
using Rebus.XmlConfig;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.ITOps;
using Rebus.Topic;
using Rebus.Injection;
using System.Collections.Generic;
using Rebus.Pipeline;

/// <summary>
/// Rebus Host class.
/// </summary>
public class RebusHost
{
    /// <summary>
    /// Static, so Main and RebusInstaller.Install log through the same logger.
    /// </summary>
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    /// <summary>
    /// Implement this interface to have an object called every time the bus started sucessfully
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        /// <summary>
        /// Start method
        /// </summary>
        void Start();
    }

    /// <summary>
    /// Handler Installer.
    /// </summary>
    public class HandlerInstaller : IWindsorInstaller
    {
        /// <summary>
        /// Install function.
        /// </summary>
        /// <param name="container"> IWindsor Container.</param>
        /// <param name="store"> IConfigurationStore Store.</param>
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // Handlers are transient, so each resolution creates a new instance, and per-instance
            // fields do not carry over between messages.
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly()).BasedOn<IHandleMessages>().WithService.AllInterfaces().LifestyleTransient());
        }
    }

    /// <summary>
    /// Startup Installer.
    /// </summary>
    public class StartupInstaller : IWindsorInstaller
    {
        /// <summary>
        /// Install function.
        /// </summary>
        /// <param name="container"> IWindsor Container.</param>
        /// <param name="store"> IConfigurationStore Store.</param>
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // These registrations are what Main's ResolveAll finds once the container has been
            // installed.
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly()).BasedOn<IWantToRunAfterStartingTheBus>().WithService.AllInterfaces());
        }
    }

    /// <summary>
    /// Rebus Installer.
    /// </summary>
    public class RebusInstaller : IWindsorInstaller
    {
        /// <summary>
        /// Install function.
        /// </summary>
        /// <param name="container">IWindsor Container.</param>
        /// <param name="store">IConfigurationStore Store.</param>
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // Any configuration or start failure is logged and ends the process with exit code 1.
            // The host never runs without a bus.
            try
            {
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                // Options shared by both transports. Workers sets both the worker count and the
                // maximum parallelism. A message moves to the "error" queue after RetryAttempts
                // failed deliveries. TypeNameHandling.All writes .NET type names into the JSON, so
                // senders and receivers must share the message types.
                var configurer = Configure.With(new CastleWindsorContainerAdapter(container))
                    .Options(o =>
                    {
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        o.SetMaxParallelism(RebusConfigSettings.Workers);
                        o.RetryStrategy(errorQueueName: "error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                    })
                    .Logging(l => l.Log4Net())
                    .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())
                    .Events(e =>
                    {
                        e.BeforeMessageSent += (IBus bus, Dictionary<string, string> headers, object message, OutgoingStepContext context) =>
                        {
                            // The value "-1" switches both headers off. Any other value is
                            // attached to every outgoing message.
                            if (RebusConfigSettings.TimeToBeReceived != "-1")
                            {
                                headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                headers.Add("rbs2-express", "rebus-express");
                            }
                        };
                    });

                var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                // A non-blank URL selects Azure Service Bus. An empty or whitespace URL falls
                // through to MSMQ.
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    // To enable compression for Azure Service Bus messages set the value to "true".
                    var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");

                    configurer.Options(o =>
                    {
                        // Compression is enabled only when the variable equals "true" ignoring
                        // case. "TRUE" enables it, but "1" or "yes" do not.
                        if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        }
                        // Replaces topic naming with ShortTopicNamesConvention on the Azure path
                        // only.
                        o.UseShortTopicNames();
                    })
                    .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue)
                        .AutomaticallyRenewPeekLock())
                    .Start();
                }
                else
                {
                    // On this path deferred messages, such as CacheAvailabilityHandler's next
                    // CacheAvailabilityRequest, are kept in process memory.
                    configurer.Timeouts(x => x.StoreInMemory())
                        .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                        .Start();
                }
            }
            catch (Exception e)
            {
                _logger.Error("RebusInstaller.Install: " + e.Message, e);
                Environment.Exit(1);
            }
        }
    }

    /// <summary>
    /// Main function of Rebus Host.
    /// </summary>
    /// <param name="args">arguments.</param>
    public static void Main(string[] args)
    {
        try
        {
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            // Installing runs RebusInstaller, which starts the bus, so the bus is already running
            // when the startup hooks below are called.
            var container = new WindsorContainer().Install(FromAssembly.This());
            foreach (var thingy in container.ResolveAll<IWantToRunAfterStartingTheBus>())
            {
                thingy.Start();
            }

            // Blocks the main thread so the process and the bus workers stay alive until console
            // input arrives.
            Console.Read();
        }
        catch (Exception e)
        {
            // Failures here are logged and printed, and then Main returns, which ends the host.
            _logger.Error(e);
            Console.WriteLine(e);
        }
    }
}

/// <summary>
/// Static Class for Short Topic Names Rebus Configurtion Extensions
/// </summary>
public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    /// <summary>
    /// Method to extend configurer with short topic names
    /// </summary>
    /// <param name="configurer">Optional Configurer</param>
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        // Makes Rebus build topic names from ShortTopicNamesConvention instead of its default
        // convention.
        configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    /// <summary>
    /// Class for Short Topic Names Rebus Configurtion Extensions
    /// </summary>
    class ShortTopicNamesConvention : ITopicNameConvention
    {
        /// <summary>
        /// Method to get the topic
        /// </summary>
        /// <param name="type">Type of topic</param>
        /// <returns>Name of topic</returns>
        public string GetTopic(Type type)
        {
            // Type.Name leaves out the namespace. For example, CacheAvailabilityResponse with
            // environment id "42" becomes "CacheAvailabilityResponse-42", or just
            // "CacheAvailabilityResponse" when the variable is empty.
            var name = type.Name;
            var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(environmentId))
            {
                name = name + "-" + environmentId;
            }

            return name;
        }
    }
}
