/*
 * Sets up and runs the process's message bus with Castle Windsor. Main fills log4net context
 * properties from environment variables and installs every IWindsorInstaller in the assembly. It
 * then resolves and starts each IWantToRunAfterStartingTheBus component and blocks on console
 * input to keep running. The installers register message handlers and startup components, and
 * RebusInstaller configures and starts the bus while being installed, choosing Azure Service Bus
 * or MSMQ from the environment. A topic naming convention appends the environment id to type
 * names.
 */
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using Castle.Windsor.Installer;
using Dorneno.Kcs.Configuration;
using log4net;
using log4net.Config;
using Rebus.Config;
using Rebus.Serialization.Json;
using Rebus.Handlers;
using Rebus.Retry.Simple;
using Rebus.Routing;
using System;
using System.Reflection;
using Dorneno.Kcs.Core.Global;
using Rebus.Topic;
using Rebus.Injection;
using Rebus.Compression;
using Rebus.Persistence.InMem;

namespace Dorneno.Kcs.Phone.Basic
{
    public class RebusHost
    {
        public class HandlerInstaller : IWindsorInstaller
        {
            public void Install(IWindsorContainer container, IConfigurationStore store)
            {
                // Registers every IHandleMessages class under all its interfaces as transient, so
                // the Windsor adapter builds a new handler for each message.
                container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
                    .BasedOn<IHandleMessages>()
                    .WithService.AllInterfaces()
                    .LifestyleTransient());
            }
        }

        public class StartupInstaller : IWindsorInstaller
        {
            public void Install(IWindsorContainer container, IConfigurationStore store)
            {
                // Collects the startup components that Main resolves and starts. No lifestyle is
                // set, so Windsor's default applies.
                container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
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
                    // Modified to accommodate multiple environment with single config file, post containerisation
                    RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                    // Queue names are rewritten with the environment id just before, so InputQueue
                    // is read afterwards. One Workers value caps both worker threads and
                    // parallelism, and delivery stops after RetryAttempts tries, with no
                    // second-level retry.
                    var configurer = Configure.With(new CastleWindsorContainerAdapter(container))
                        .Options(o =>
                        {
                            o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                            o.SetMaxParallelism(RebusConfigSettings.Workers);
                            o.RetryStrategy(secondLevelRetriesEnabled: false, maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                        })
                        .Logging(l => l.Log4Net())
                        .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                        .Routing(r => r.TypeBasedRoutingFromAppConfig())
                        .Events(e => e.BeforeMessageSent += (bus, headers, message, context) =>
                        {
                            // A value of "-1" disables both extra headers; any other value adds
                            // the expiry and express headers to every outgoing message.
                            if (RebusConfigSettings.TimeToBeReceived != "-1")
                            {
                                // Needed to suply Rebus 2.23.1 and old Rebus 2.14.1 implementation
                                headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                headers.Add("rbs2-express", "rebus-express");
                            }
                        });

                    // A non-blank ALDEVIK_AzureServiceBusUrl selects Azure Service Bus; otherwise
                    // the bus uses MSMQ with in-memory timeouts.
                    var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                    if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                    {
                        var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                        configurer
                        .Options(x =>
                        {
                            // Compression turns on only for the text "true" in any letter case;
                            // any other value, or none, leaves it off.
                            if (!string.IsNullOrEmpty(enableCompression) &&
                                string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                x.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                            }
                            // Short topic names apply only on the Azure transport.
                            x.UseShortTopicNames();
                        })
                        .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue)
                                                .AutomaticallyRenewPeekLock())
                        .Start();
                    }
                    else
                    {
                        configurer
                        .Timeouts(x => x.StoreInMemory())
                        .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                        .Start();
                    }
                }
                catch (Exception ex)
                {
                    // Exiting with code 1 reports a failure because the bus did not start.
                    _logger.Error($"RebusInstaller.Install: {ex.Message}", ex);
                    // Calling Application exit, assuming that this is not a windows service application
                    Environment.Exit(1);
                }
            }
        }

        public interface IWantToRunAfterStartingTheBus
        {
            void Start();
        }

        /// <summary>
        /// Installing the container already starts the bus, so handlers can run before the startup
        /// components below are started.
        /// </summary>
        public static void Main(string[] args)
        {
            try
            {
                log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
                log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
                log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

                var container = new WindsorContainer().Install(FromAssembly.This());
                var runBeforeConfiguration = container.ResolveAll<IWantToRunAfterStartingTheBus>();
                foreach (var runbefore in runBeforeConfiguration)
                {
                    runbefore.Start();
                }

                // Added to keep the bus running indefinitely
                Console.Read();
            }
            catch (Exception ex)
            {
                // Startup errors are logged and printed, after which Main returns.
                _logger.Error(ex);
                Console.WriteLine(ex);
            }
        }

        private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));
    }

    public static class ShortAndReadableTopicsRebusConfigurationExtensions
    {
        public static void UseShortTopicNames(this OptionsConfigurer configurer)
        {
            // Replaces Rebus's topic naming with the convention below.
            configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention(), null);
        }

        /// <summary>
        /// The topic is the type's short name without its namespace, plus the environment id when
        /// one is set. Example: ConfigurationUpdated with environment id dev gives
        /// ConfigurationUpdated-dev, and with no id it stays ConfigurationUpdated. Types that share
        /// a short name in different namespaces share one topic.
        /// </summary>
        class ShortTopicNamesConvention : ITopicNameConvention
        {
            public string GetTopic(Type type)
            {
                var topicName = $"{type.Name}";


                // The variable is read on every call, so the topic follows its current value.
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
