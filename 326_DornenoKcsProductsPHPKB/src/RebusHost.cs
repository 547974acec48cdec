/*
 * Hosts the product handlers as a Rebus service. Main tags log4net output with environment ids and
 * builds a Castle Windsor container from the installers in this assembly. It then calls Start on
 * each IWantToRunAfterStartingTheBus and blocks on console input so the process keeps running. The
 * installers register the message handlers and startup tasks, and RebusInstaller configures and
 * starts the bus. It uses Azure Service Bus when that URL is set in the environment and MSMQ
 * otherwise. On Azure, topic names carry the environment id, so environments that share a
 * namespace keep separate topics.
 */
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Castle.Windsor.Installer;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Products.Messages;
using log4net;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Injection;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
using Rebus.Routing;
using Rebus.Routing.TypeBased;
using Rebus.Serialization.Json;
using Rebus.Transport;
using System;
using System.Reflection;
using Rebus.Handlers;
using Rebus.Pipeline;
using Rebus.Topic;
using Rebus.CastleWindsor;

namespace Dorneno.Kcs.Products.PHPKB
{
    public class RebusHost
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

        public static void Main(string[] args)
        {
            try
            {
                // log4net GlobalContext properties can be used in layout patterns, for example
                // %property{CustomerId}, so every log line can carry these ids.
                GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
                GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
                GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

                // Installing from this assembly runs each IWindsorInstaller in it, RebusInstaller
                // included, which starts the bus. A failure in that installer exits the process
                // with code 1.
                var container = new WindsorContainer().Install(FromAssembly.This());
                var startupTasks = container.ResolveAll<IWantToRunAfterStartingTheBus>();

                foreach (var task in startupTasks)
                {
                    task.Start();
                }

                // Blocks until console input arrives. Without this, Main would return and the
                // process would end while the bus workers were still running.
                Console.Read();
            }
            catch (Exception _ex)
            {
                // A startup error is logged and printed, then Main returns and the host stops.
                _logger.Error(_ex);
                Console.WriteLine(_ex);
            }
        }

        public class HandlerInstaller : IWindsorInstaller
        {
            #region IWindsorInstaller Members
            public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
            {
                // Transient lifestyle gives each handled message a new handler instance, so
                // handler fields are not shared between messages.
                container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly()).BasedOn<IHandleMessages>().WithService.AllInterfaces().LifestyleTransient());
            }

            #endregion
        }

        public class StartupInstaller : IWindsorInstaller
        {
            #region IWindsorInstaller Members
            public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
            {
                // No lifestyle is given, so Windsor's default singleton applies and each startup
                // task is created once.
                container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly()).BasedOn<IWantToRunAfterStartingTheBus>().WithService.AllInterfaces());
            }

            #endregion
        }

        public class RebusInstaller : IWindsorInstaller
        {
            #region IWindsorInstaller Members
            public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
            {
                /* Container is resolved here, so all handlers are also resolved when bus is resolved. */
                try
                {
                    RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                    // TypeNameHandling.All writes .NET type names into the JSON. This lets a
                    // receiver rebuild derived types, such as the ProductDto held in a request's
                    // PartialDto.
                    var rebusConfigurer = Configure.With(new CastleWindsorContainerAdapter(container))
                        .Options(o =>
                        {
                            // The worker count and the parallelism limit come from the same
                            // setting, so each worker handles at most one message at a time on
                            // average.
                            o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                            o.SetMaxParallelism(RebusConfigSettings.Workers);
                            // A message that fails RetryAttempts deliveries is moved to the
                            // "error" queue.
                            o.RetryStrategy(errorQueueName: "error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                        })
                        .Logging(l => l.Log4Net())
                        .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                        .Routing(r => r.TypeBasedRoutingFromAppConfig())
                        .Events(e =>
                        {
                            e.BeforeMessageSent += (bus, headers, message, context) =>
                            {
                                // A setting of "-1" turns off both headers. Any other value is
                                // sent as each outgoing message's time-to-be-received and marks
                                // the message as express.
                                if (RebusConfigSettings.TimeToBeReceived != "-1")
                                {
                                    headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                    headers.Add("rbs2-express", "rebus-express");
                                }
                            };
                        });

                    var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");

                    // The transport is chosen by the ALDEVIK_AzureServiceBusUrl variable: a
                    // non-blank value selects Azure Service Bus, and anything else selects MSMQ on
                    // the same input queue.
                    if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                    {
                        var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");

                        rebusConfigurer
                            .Options(o =>
                                       {
                                           // Compression is turned on only when the variable
                                           // equals "true", ignoring case. Messages above
                                           // MessageCompressionSize are then compressed.
                                           if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                                           {
                                               o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                                           }

                                           o.UseShortTopicNames();
                                       }
                            )
                            .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
                            .Start();
                    }
                    else
                    {
                        // Timeouts are kept in memory on MSMQ, so deferred messages not yet due
                        // are lost when the process stops.
                        rebusConfigurer
                            .Timeouts(x => x.StoreInMemory())
                            .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                            .Start();
                    }
                }
                catch (Exception _ex)
                {
                    _logger.Error("RebusInstaller.Install: " + _ex.Message, _ex);

                    // Exit code 1 is returned on failure, after the exception is logged.
                    Environment.Exit(1);
                }
            }

            #endregion
        }

        /// <summary>
        /// Implementations are registered by StartupInstaller and started by Main after the
        /// container, and thus the bus, is set up.
        /// </summary>
        public interface IWantToRunAfterStartingTheBus
        {
            void Start();
        }
    }

    /// <summary>
    /// Contains topic name extensions for Rebus
    /// </summary>
    public static class ShortAndReadableTopicsRebusConfigurationExtensions
    {
        /// <summary>
        /// Configures Rebus to use the short topic name
        /// </summary>
        public static void UseShortTopicNames(this OptionsConfigurer configurer)
        {
            // Replaces Rebus's default topic naming with ShortTopicNamesConvention for this bus.
            configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
        }

        private class ShortTopicNamesConvention : ITopicNameConvention
        {
            public string GetTopic(Type type)
            {
                // The topic uses only the type's simple name, plus "-" and the environment id when
                // one is set. ConfigurationUpdated with environment "test" gives
                // "ConfigurationUpdated-test", and same-named types in different namespaces share
                // a topic.
                var topicName = type.Name;
                var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

                if (!string.IsNullOrEmpty(environmentId))
                {
                    topicName = $"{topicName}-{environmentId}";
                }

                return topicName;
            }
        }
    }
}
