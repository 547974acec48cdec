/*
 * Console host that registers this assembly's message handlers in a Castle Windsor container and
 * starts a Rebus bus. Installing FromAssembly.This runs each installer defined here. Handlers are
 * registered as transient, startup actions are registered, and RebusInstaller configures and
 * starts the bus. RebusInstaller uses Azure Service Bus when a service bus URL environment
 * variable is set, and otherwise MSMQ with in-memory timeouts. After installation, Main starts
 * each IWantToRunAfterStartingTheBus. It then blocks on Console.Read and disposes the container
 * when input arrives.
 */
using System;
using log4net;
using Rebus.Bus;
using Castle.Windsor;
using Rebus.Handlers;
using System.Reflection;
using Castle.MicroKernel.Registration;
using Rebus.Config;
using Castle.Windsor.Installer;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Configuration;
using Rebus.Timeouts;
using Rebus.Persistence.InMem;

using Rebus.Transport;
using Rebus.Pipeline;
using Rebus.Retry.Simple;
using Rebus.Routing;
using Rebus.Compression;
using Dorneno.Kcs.Core.Global;
using Rebus.Topic;
using Rebus.Injection;


namespace RebusHost
{
    public class RebusHost
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));
        public static void Main(string[] args)
        {
            IWindsorContainer container = null;

            try
            {
                // The log context properties come from environment variables, so log entries can
                // carry the customer, instance and environment ids.
                log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
                log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
                log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

                // The bus is started inside RebusInstaller during this Install call, so the
                // startup actions resolved next run while the bus is already running.
                container = new WindsorContainer()
                    .Install(FromAssembly.This());

                var startupActions = container.ResolveAll<IWantToRunAfterStartingTheBus>();
                foreach (var startup in startupActions)
                {
                    startup.Start();
                }
                // Blocks until a character is read from the console. Rebus workers keep handling
                // messages on their own threads meanwhile.
                Console.Read();
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                Console.WriteLine(ex);
            }
            finally
            {
                // The container stays null if construction or installation throws before
                // assignment, and then disposal is skipped.
                if (container != null)
                {
                    container.Dispose();
                }
            }

        }




        public class HandlerInstaller : IWindsorInstaller
        {
            public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
            {
                // The transient lifestyle gives each resolution a new handler instance.
                // AllInterfaces registers each handler under every interface it implements, such
                // as IHandleMessages<T>, so Rebus can resolve handlers by message type.
                container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
                    .BasedOn<IHandleMessages>()
                    .WithService.AllInterfaces()
                    .LifestyleTransient());
            }
        }

        public class StartupInstaller : IWindsorInstaller
        {
            public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
            {
                container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
                    .BasedOn<IWantToRunAfterStartingTheBus>()
                    .WithService.AllInterfaces());
            }
        }
        public class RebusInstaller : IWindsorInstaller
        {
            public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
            {
                try
                {
                    // This runs before any RebusConfigSettings value is read below, so its changes
                    // to the config file are already in place.
                    Dorneno.Kcs.Configuration.RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                    RebusConfigurer activator = Rebus.Config.Configure.With(new CastleWindsorContainerAdapter(container))
                    .Options(o =>
                    {
                        // Worker count and maximum parallelism use the same setting, so
                        // parallelism is capped at the number of workers.
                        o.SetNumberOfWorkers(Dorneno.Kcs.Configuration.RebusConfigSettings.Workers);
                        o.SetMaxParallelism(Dorneno.Kcs.Configuration.RebusConfigSettings.Workers);
                        // A message that fails RetryAttempts deliveries is moved to the "error"
                        // queue.
                        o.RetryStrategy(errorQueueName: "error", maxDeliveryAttempts: Dorneno.Kcs.Configuration.RebusConfigSettings.RetryAttempts);

                    })
                    .Logging(l => l.Log4Net())
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())
                    .Events(e =>
                    {
                        e.BeforeMessageSent += (bus, headers, message, context) =>
                        {
                            // A value of "-1" leaves outgoing messages without these headers. Any
                            // other value is added as the time-to-be-received header, together
                            // with the express header, on every message sent.
                            if (Dorneno.Kcs.Configuration.RebusConfigSettings.TimeToBeReceived != "-1")
                            {
                                headers.Add("rbs2-time-to-be-received", Dorneno.Kcs.Configuration.RebusConfigSettings.TimeToBeReceived);
                                headers.Add("rbs2-express", "rebus-express");
                            }
                        };
                    });

                    // A non-blank URL selects the Azure transport. Otherwise MSMQ is used with
                    // timeouts kept in memory, so deferred messages, such as the health check's
                    // next request, are lost when the process stops.
                    string azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                    if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                    {
                        string enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                        activator.Options(o =>
                        {
                            // Compression is enabled only when the variable is a case-insensitive
                            // "true". MessageCompressionSize is passed as the body size threshold.
                            if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                            }
                            o.UseShortTopicNames();
                        })
                        .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
                        .Start();
                    }
                    else
                    {
                        activator.Timeouts(x => x.StoreInMemory())
                        .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                        .Start();
                    }


                }
                catch (Exception ex)
                {
                    _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                    // Exits with code 1 on failure, so a supervisor sees a failed shutdown.
                    Environment.Exit(1);
                }

            }
        }
        /// <summary>
        /// Implemented by components that must run after the bus has started. Main resolves all of
        /// them and calls Start on each, one after another.
        /// </summary>
        public interface IWantToRunAfterStartingTheBus
        {
            void Start();
        }

    }


    public static class ShortAndReadableTopicsRebusConfigurationExtensions
    {
        public static void UseShortTopicNames(this OptionsConfigurer configurer)
        {
            configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
        }

        private class ShortTopicNamesConvention : ITopicNameConvention
        {
            public string GetTopic(Type type)
            {
                // The topic is the message type's simple name, with the environment id appended
                // when one is set. For example, HealthCheckRequest with id "dev" becomes
                // "HealthCheckRequest-dev".
                string topicName = type.Name;
                string environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
                if (!string.IsNullOrEmpty(environmentId))
                {
                    topicName += "-" + environmentId;
                }
                return topicName;
            }
        }
    }
}
