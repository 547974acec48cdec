/*
 * Hosts this assembly's message handlers in a console process. Main sets log4net context
 * properties from environment variables, builds a Windsor container and installs every installer
 * in the assembly. Handlers are registered as transient and startup tasks are registered.
 * RebusInstaller configures and starts the bus during installation, using Azure Service Bus when a
 * connection string is set and MSMQ otherwise. Main then runs each
 * IWantToRunAfterStartingTheBus.Start and blocks on Console.Read, while ShortTopicNamesConvention
 * names topics after the message type plus the environment id.
 */
using System;
using System.Reflection;
using Castle.Core.Logging;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Rebus.Config;
using Rebus.Routing.TransportMessages;
using Rebus.Handlers;
using Rebus.Compression;
using Rebus.Log4Net;
using Rebus.Logging;
using Rebus.Msmq;
using Rebus.Routing;
using Rebus.Bus;
using Rebus.Transport;
using ILog = log4net.ILog;
using LogManager = log4net.LogManager;
using Rebus.Events;
using Rebus.Pipeline;
using Rebus.Retry.Simple;
using Rebus.Pipeline.Send;
using Rebus.Serialization;
using Rebus.Serialization.Json;
using Rebus.Topic;
using Rebus.AzureServiceBus;
using Rebus.Messages;
using Rebus.Persistence.InMem;

/// <summary>
/// Rebus host.
/// </summary>
public class RebusHost
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof (RebusHost));
    public static void Main(string[] args)
    {
        try
        {
            // These are set first, so every later log4net event can include CustomerId, InstanceId
            // and EnvironmentId.
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            WindsorContainer container = new WindsorContainer();
            // Runs each IWindsorInstaller in this assembly. RebusInstaller starts the bus here and
            // exits the process with code 1 if that fails.
            container.Install(Castle.Windsor.Installer.FromAssembly.This());

            // These are resolved only after installation, so the start tasks run once the bus has
            // been started.
            foreach (IWantToRunAfterStartingTheBus thingie in container.ResolveAll<IWantToRunAfterStartingTheBus>())
            {
                thingie.Start();
            }
            // Blocks the main thread until a character is read from the console, while the bus
            // workers go on handling messages.
            Console.Read();
        }
        catch (Exception ex)
        {
            // A failure here is logged and printed, and then Main returns.
            _logger.Error(ex);
            Console.WriteLine(ex);
        }
    }

    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // Every handler type in this assembly is registered under all its interfaces as
            // transient. A new instance, such as CreateOrUpdatePersonHandler with its IBus, is
            // built on each resolve.
            container.Register(
                Classes.FromAssembly(Assembly.GetExecutingAssembly())
                             .BasedOn<IHandleMessages>()
                             .WithService.AllInterfaces()
                             .LifestyleTransient());
        }
    }

    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // No lifestyle is given here, so startup tasks keep Windsor's default singleton
            // lifestyle.
            container.Register(
                Classes.FromAssembly(Assembly.GetExecutingAssembly())
                               .BasedOn<IWantToRunAfterStartingTheBus>()
                               .WithService.AllInterfaces());
        }
    }

    public class RebusInstaller : Castle.MicroKernel.Registration.IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            try
            {
                // Runs before any RebusConfigSettings queue name is read below.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                // TypeNameHandling.All writes .NET type names into the JSON so receivers can
                // deserialize to the concrete types. Routing destinations come from the app
                // config.
                var rebusConfig = Configure.With(new CastleWindsorContainerAdapter(container))
                             .Options(o =>
                             {
                                 // The same worker count is used for max parallelism, so no more
                                 // messages run at once than there are workers.
                                 o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                                 o.SetMaxParallelism(RebusConfigSettings.Workers);
                                 // A message that still fails after RetryAttempts deliveries is
                                 // moved to the queue named error.
                                 o.RetryStrategy(errorQueueName: "error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                             })
                             .Logging(l => l.Log4Net())
                             .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                             .Routing(r => r.TypeBasedRoutingFromAppConfig())
                             .Events(e =>
                             {
                                 e.BeforeMessageSent += (bus, headers, message, context) =>
                                 {
                                     // A TimeToBeReceived of -1 leaves outgoing messages without
                                     // an expiry. Any other value is added as the expiry header,
                                     // and the message is also marked express.
                                     if (RebusConfigSettings.TimeToBeReceived != "-1")
                                     {
                                         headers.Add(Headers.TimeToBeReceived, RebusConfigSettings.TimeToBeReceived);
                                         headers.Add(Headers.Express, "rebus-express");
                                     }
                                 };
                             });


                // A non-blank Azure Service Bus connection string selects that transport.
                // Otherwise MSMQ is used with timeouts kept in memory, which are lost when the
                // process restarts.
                var serviceBusConnectionString = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                if (!string.IsNullOrWhiteSpace(serviceBusConnectionString))
                {
                    var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    rebusConfig
                        .Options(o =>
                        {
                            // Compression is turned on only when the variable equals true,
                            // ignoring case, and it applies to bodies above
                            // MessageCompressionSize.
                            if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                            }
                            // Short topic names are set only on the Azure Service Bus path.
                            o.UseShortTopicNames();
                        })
                        .Transport(t =>t.UseAzureServiceBus(serviceBusConnectionString, RebusConfigSettings.InputQueue)
                            .AutomaticallyRenewPeekLock())
                        .Start();
                }
                else
                {
                    rebusConfig
                        .Timeouts(x => x.StoreInMemory())
                        .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                        .Start();
                }
            }
            catch (System.Exception ex)
            {
                _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                // Exits with code 1 on failure, so the exit code alone shows that
                // startup failed.
                Environment.Exit(1);
            }
        }
    }

    /// <summary>
    /// Implemented by the start tasks that StartupInstaller registers and Main runs after
    /// installation.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }
}

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    /// <summary>
    /// Replaces Rebus's topic naming with ShortTopicNamesConvention.
    /// </summary>
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    /// <summary>
    /// Generates the topic name for the given type from its short name,
    /// suffixed with the environment id when one is set.
    /// </summary>
    class ShortTopicNamesConvention : ITopicNameConvention
    {
        /// <summary>
        /// Example: ConfigurationUpdated with environment id test gives ConfigurationUpdated-test,
        /// and with no id it gives ConfigurationUpdated. Types with the same short name in
        /// different namespaces share a topic.
        /// </summary>
        public string GetTopic(Type type)
        {
            var topic = type.Name;
            var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            if (!string.IsNullOrEmpty(environmentId))
            {
                topic = $"{topic}-{environmentId}";
            }

            return topic;
        }
    }
}
