/*
 * Hosts the handler as a console process on Rebus with Castle Windsor. Main stamps log4net's
 * global context with customer, instance and environment ids, lets Windsor run the installers in
 * this assembly, then starts each IWantToRunAfterStartingTheBus component. It then blocks on
 * Console.Read to keep the process alive. RebusInstaller configures and starts the bus during
 * installation, using Azure Service Bus when ALDEVIK_AzureServiceBusUrl is set and MSMQ otherwise.
 * HandlerInstaller and StartupInstaller register the message handlers and the startup components.
 * Topic names on Azure come from ShortTopicNamesConvention.
 */
using Castle.Windsor;
using Castle.Windsor.Installer;
using Castle.MicroKernel.Registration;
using Dorneno.Kcs.Configuration;
using log4net;
using Rebus.Activation;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Serialization.Json;
using Rebus.Handlers;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
using Rebus.Routing.TypeBased;
using Rebus.Timeouts;
using Rebus.Topic;
using Rebus.Transport;
using System;
using System.Reflection;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Faqs.Typo3
{
    public class RebusHost
    {
        static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));
        
        public static void Main(string[] args)
        {
            try
            {
                // Set before the container is built, so log events raised during installation can
                // already carry these values.
                log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
                log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
                log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

                IWindsorContainer container = new WindsorContainer();
                container.Install(FromAssembly.This());

                // Runs after Install has returned, by which time RebusInstaller has already
                // started the bus.
                foreach (var startable in container.ResolveAll<IWantToRunAfterStartingTheBus>())
                {
                    startable.Start();
                }
                Console.Read();
            }
            catch (Exception ex)
            {
                // Errors from Main are logged and printed, then Main returns normally.
                _logger.Error(ex);
                Console.WriteLine(ex);
            }
        }

        public class HandlerInstaller : IWindsorInstaller
        {
            public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
            {
                // The transient lifestyle gives each resolve a new handler instance. Registering
                // under all interfaces lets Rebus find a handler by its IHandleMessages<T>
                // service.
                container.Register(

                    // auto-register handlers
                    Classes.FromAssembly(Assembly.GetExecutingAssembly()).BasedOn<IHandleMessages>().WithService.AllInterfaces().LifestyleTransient()
                );
            }
        }

        public class StartupInstaller : IWindsorInstaller
        {
            public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
            {
                // No lifestyle is given, so Windsor's default singleton lifestyle applies to these
                // startup components.
                container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly()).BasedOn<IWantToRunAfterStartingTheBus>().WithService.AllInterfaces());
            }
        }

        public class RebusInstaller : IWindsorInstaller
        {
            public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
            {
                try
                {
                    // Called first, so the queue name update happens before RebusConfigSettings
                    // values are read below.
                    RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                    var rebusConfig = Configure.With(new CastleWindsorContainerAdapter(container))
                        .Options(o =>
                        {
                            // The same worker count also caps parallelism, so at most that many
                            // messages are handled at once.
                            o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                            o.SetMaxParallelism(RebusConfigSettings.Workers);
                            // A failing message moves to the queue named error after RetryAttempts
                            // delivery attempts.
                            o.RetryStrategy(errorQueueName: "error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                        })
                        .Logging(l => l.Log4Net())
                        // Rebus 8 serializes with System.Text.Json by default; the messages carry their types (BaseDto
                        // lists), as Newtonsoft with type names did before.
                        .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                        .Routing(r => r.TypeBasedRoutingFromAppConfig())
                        .Events(e =>
                        {
                            // Runs for every outgoing message. The setting value -1 leaves out
                            // both extra headers.
                            e.BeforeMessageSent += (bus, headers, message, context) =>
                            {
                                if (RebusConfigSettings.TimeToBeReceived != "-1")
                                {
                                    headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                    headers.Add("rbs2-express", "rebus-express");
                                }
                            };
                        });

                    // The transport choice depends only on whether this variable is non-blank.
                    var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");

                    if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                    {
                        var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");

                        rebusConfig.Options(o =>
                        {
                            // Compression is on only for the text true in any letter case. Rebus
                            // then compresses message bodies above MessageCompressionSize bytes.
                            if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                            }

                            // Only the Azure branch shortens topic names; the MSMQ branch keeps
                            // Rebus's default topic naming.
                            o.UseShortTopicNames();
                        })
                        .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
                        .Start();
                    }
                    else
                    {
                        // Without Azure, timeouts are held in process memory, so deferred messages
                        // do not survive a restart. MSMQ carries the messages.
                        rebusConfig.Timeouts(x => x.StoreInMemory())
                        .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                        .Start();
                    }
                }
                catch (Exception ex)
                {
                    // Exit ends the whole process from inside Windsor installation, so neither
                    // Main's catch nor Console.Read is reached.
                    _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                    // Exits with a failure code because startup failed.
                    Environment.Exit(1);
                }
            }
        }

        /// <summary>
        /// Implemented by components that Main starts once the container, and with it the bus, is
        /// set up.
        /// </summary>
        public interface IWantToRunAfterStartingTheBus
        {
            void Start();
        }
    }

    public static class ShortAndReadableTopicsRebusConfigurationExtensions
    {
        /// <summary>
        /// Replaces the topic name convention in Rebus's options container; only the Azure branch
        /// calls it.
        /// </summary>
        public static void UseShortTopicNames(this OptionsConfigurer configurer)
        {
            configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
        }

        class ShortTopicNamesConvention : ITopicNameConvention
        {
            /// <summary>
            /// The topic is the bare type name, suffixed with "-env" when ALDEVIK_EnvironmentId is set.
            /// For example, ConfigurationUpdated becomes "ConfigurationUpdated-dev" when the id is
            /// "dev".
            /// </summary>
            public string GetTopic(Type type)
            {
                // Uses Name without the namespace, so same-named types in different namespaces
                // share a topic. The environment variable is read again on every call.
                string topicName = type.Name;

                var env = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
                if (!string.IsNullOrEmpty(env))
                {
                    topicName = topicName + "-" + env;
                }

                return topicName;
            }
        }
    }
}
