/*
 * Runs the coordinator as a console process hosting a Rebus bus inside a Castle Windsor container.
 * Main sets log4net context properties from environment variables and installs every installer in
 * the assembly. RebusInstaller configures and starts the bus inside its Install call, and the
 * other installers register message handlers and startup tasks. After installation, Main starts
 * each registered startup task and blocks on console input. The transport is Azure Service Bus
 * with short topic names when a connection URL is set, and MSMQ with in-memory timeouts otherwise.
 */
using ILog = log4net.ILog;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using log4net;
using Rebus;
using Rebus.Config;
using Rebus.Handlers;
using System;
using System.Reflection;
using Rebus.Activation;
using Rebus.Compression;
using Rebus.Retry.Simple;
using Rebus.Routing;
using Rebus.Routing.TypeBased;
using Rebus.Timeouts;
using Rebus.Transport;
using Rebus.Persistence.InMem;
using Rebus.Msmq;
using Rebus.AzureServiceBus;
using Rebus.Bus;
using Rebus.Pipeline;
using Rebus.Injection;
using Rebus.Logging;
using Rebus.Topic;
using Rebus.Threading;
using Rebus.Time;

namespace Dorneno.Kcs.Employees.Coordinator
{
    public class RebusHost
    {
        private static readonly ILog _logger = LogManager.GetLogger (typeof(RebusHost));

        /// <summary>
        /// Registers every class in this assembly that handles Rebus messages under all its
        /// interfaces. They are transient, so each resolve creates a new handler.
        /// </summary>
        public class HandlerInstaller : IWindsorInstaller
        {
            public void Install (IWindsorContainer container, IConfigurationStore store)
            {
                container.Register (
                    Classes.FromAssembly (Assembly.GetExecutingAssembly ())
                        .BasedOn<IHandleMessages> ()
                        .WithService.AllInterfaces ()
                        .LifestyleTransient ());
            }
        }

        /// <summary>
        /// Startup tasks get Windsor's default singleton lifestyle, so ResolveAll in Main returns
        /// one instance of each.
        /// </summary>
        public class StartupInstaller : IWindsorInstaller
        {
            public void Install (IWindsorContainer container, IConfigurationStore store)
            {
                container.Register (
                    Classes.FromAssembly (Assembly.GetExecutingAssembly ())
                        .BasedOn<IWantToRunAfterStartingTheBus> ()
                        .WithService.AllInterfaces ());
            }
        }

        public static void Main (string[] args)
        {
            try {
                /*set global properties to display in the logs from environment variables*/
                GlobalContext.Properties ["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable ("ALDEVIK_CustomerId");
                GlobalContext.Properties ["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable ("ALDEVIK_InstanceId");
                GlobalContext.Properties ["EnvironmentId"] =
                    EnvironmentVariablesManager.GetEnvironmentVariable ("ALDEVIK_EnvironmentId");
                // Installing runs RebusInstaller's Install, which starts the bus, so the bus is
                // already running when the startup tasks are resolved below.
                IWindsorContainer container = new WindsorContainer ();
                container.Install (Castle.Windsor.Installer.FromAssembly.This ());
                foreach (var item in container.ResolveAll<IWantToRunAfterStartingTheBus>()) {
                    item.Start ();
                }
                // Keeps the process and the bus alive until a character is read from the console
                // or input closes.
                Console.Read ();
            } catch (Exception ex) {
                _logger.Error (ex);
                Console.WriteLine (ex);
            }
        }

        public class RebusInstaller : IWindsorInstaller
        {
            public void Install (IWindsorContainer container, IConfigurationStore store)
            {
                try {
                    // Update the queue name with environment id to avoid interference with other test environments
                    RebusConfigSettings.UpdateQueueNameWithEnvironmentId ("*.exe.config");

                    // Workers and maximum parallelism use the same setting. Failed messages are
                    // retried RetryAttempts times and then moved to the error queue.
                    var config = Configure.With (new CastleWindsorContainerAdapter (container))
                        .Options (o => {
                            o.SetNumberOfWorkers (RebusConfigSettings.Workers);
                            o.SetMaxParallelism (RebusConfigSettings.Workers);
                            o.RetryStrategy ("error", RebusConfigSettings.RetryAttempts);
                        })
                        .Logging (l => l.Log4Net ())
                        .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                        .Routing (r => r.TypeBasedRoutingFromAppConfig ())
                        .Events (e => e.BeforeMessageSent += (bus, headers, message, context) => {
                            // A TimeToBeReceived of -1 turns this off. Any other value adds the
                            // time-to-be-received header and marks the message as express.
                            if (!RebusConfigSettings.TimeToBeReceived.Equals ("-1")) {
                                // not using timeouts, but set TTBR
                                headers.Add ("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                headers.Add ("rbs2-express", "rebus-express");
                            }
                        });

                    string azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable ("ALDEVIK_AzureServiceBusUrl");
                    if (!string.IsNullOrWhiteSpace (azureServiceBusUrl)) {
                        var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable ("ALDEVIK_EnableMessageCompression");

                        config.Options (o => {
                            // Compression is enabled only when the variable equals true,
                            // case-insensitively. Any other value, or none, leaves messages
                            // uncompressed.
                            if (!String.IsNullOrEmpty (enableCompression) &&
                                String.Compare (enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0) {
                                o.EnableCompression (RebusConfigSettings.MessageCompressionSize);
                            }
                            o.UseShortTopicNames ();
                        }).Transport (t => t.UseAzureServiceBus (azureServiceBusUrl, RebusConfigSettings.InputQueue)
                            .AutomaticallyRenewPeekLock ())
                            .Start ();
                    } else {
                        // Without an Azure Service Bus URL, the bus uses MSMQ, and its timeouts
                        // live only in memory, so they are lost when the process ends.
                        config.Timeouts (x => x.StoreInMemory ()).
                            Transport (t =>
                                t.UseMsmq (RebusConfigSettings.InputQueue)).Start ();
                    }
                } catch (Exception ex) {
                    _logger.Error ("RebusInstaller.Install: " + ex.Message, ex);
                    // Exits with code 1 because installation failed, so the process ends
                    // without a running bus and the exit code reports the error.
                    Environment.Exit (1);
                }
            }
        }
       
        /// <summary>
        /// Main resolves every implementation after the container is installed and calls Start on
        /// each one.
        /// </summary>
        public interface IWantToRunAfterStartingTheBus
        {
            void Start ();
        }
    }

    public static class ShortAndReadableTopicsRebusConfigurationExtensions
    {
        ///<summary>
        /// Configure subscriber to subscribe to shorter topic name.
        /// Implements ShortTopicNamesConvention.
        /// </summary>
        ///
        /// <param name="configurer"></param>
        public static void UseShortTopicNames (this OptionsConfigurer configurer)
        {
            configurer.Register<ITopicNameConvention> (c => new ShortTopicNamesConvention ());
        }

        ///<summary>
        /// Convention that allowed to use short response name.
        /// </summary>
        class ShortTopicNamesConvention : ITopicNameConvention
        {
            /// <summary>
            /// Uses the type's short name with no namespace. When an environment id is set, it is
            /// appended, so CacheEmployeeResponse with environment id 42 becomes
            /// CacheEmployeeResponse-42.
            /// </summary>
            public string GetTopic (Type type)
            {
                string topic = type.Name;
                var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable ("ALDEVIK_EnvironmentId");
                if (!string.IsNullOrEmpty (environmentId)) {
                    topic = topic + "-" + environmentId;
                }
                return topic;
            }
        }
    }
}
