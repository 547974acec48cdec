/*
 * Console entry point that hosts the Rebus endpoint in a Castle Windsor container. Main puts three
 * environment variables into the log4net global context and builds the container from every
 * IWindsorInstaller in this assembly. It then calls Start on each IWantToRunAfterStartingTheBus
 * and blocks on console input. The installers register message handlers from this assembly and
 * from the ITOps assembly, register the startup classes, and configure and start the bus during
 * installation. The transport is Azure Service Bus when a connection string variable is set and
 * MSMQ otherwise.
 */
using System;
using System.Linq;
using System.Reflection;
using Castle.MicroKernel;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using Castle.Windsor.Installer;
using log4net;
using Rebus.Config;
using Rebus.Serialization.Json;
using Rebus.Handlers;
using Rebus.NHibernate;
using Rebus.Subscriptions;
using Rebus.Persistence.InMem;
using Rebus.Timeouts;
using Rebus.Transport;
using Rebus.Routing;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.ITOps;
using Rebus.Retry.Simple;
using Rebus.Msmq;
using Rebus.Handlers.Reordering;
using Rebus.AzureServiceBus;
using Dorneno.Kcs.Core.Global;
using Rebus.Compression;
using Rebus.Injection;
using Rebus.Sagas;
using Rebus.Topic;

public class RebusHost
{
    static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    public static void Main(string[] args)
    {
        try
        {
            // Global Contexts
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            // RebusInstaller starts the bus inside this Install call, so the bus is running before
            // the startup items are resolved below.
            var container = new WindsorContainer().Install(FromAssembly.This());

            // Resolves every registered implementation, so each class StartupInstaller picked up
            // gets its Start called once, in resolution order.
            var wantToRun = container.ResolveAll<IWantToRunAfterStartingTheBus>();
            foreach (IWantToRunAfterStartingTheBus item in wantToRun)
            {
                item.Start();
            }
            // Keeps the process alive; as soon as a key is read, Main returns and the process
            // ends.
            Console.Read();
        }
        catch (Exception ex)
        {
            // Startup failures are both logged and printed, then Main returns.
            _logger.Error(ex);
            Console.WriteLine(ex);
        }
    }

    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }

    /// <summary>
    /// Instantiates handlers and registers them in the container
    /// </summary>
    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // Transient lifestyle gives a new handler per resolution; registering under all
            // interfaces lets Rebus find a class by each IHandleMessages of T it implements.
            container.Register(
                Classes.FromAssembly(Assembly.GetExecutingAssembly())
                    .BasedOn<IHandleMessages>()
                    .WithServiceAllInterfaces()
                    .LifestyleTransient()
                );

            //Register handlers from KCS.Core.ITOps
            Assembly iTOpsAssembly = typeof(AuthenticationHandler).Assembly;
            container.Register(
                Classes.FromAssembly(iTOpsAssembly)
                    .BasedOn<IHandleMessages>()
                    .WithServiceAllInterfaces()
                    .LifestyleTransient()
                );
        }
    }

    /// <summary>
    /// Starts the Startup class
    /// </summary>
    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // No lifestyle is given, so Windsor's default singleton lifestyle applies to the
            // startup classes.
            container.Register(
                Classes.FromAssembly(Assembly.GetExecutingAssembly())
                    .BasedOn<IWantToRunAfterStartingTheBus>()
                    .WithService.AllInterfaces()
                );
        }
    }

    /// <summary>
    /// Creates the bus using the Rebus.Config.Configure object.
    /// </summary>
    public class RebusInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            try
            {
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                //the reference to the bus is the return from Start()

                var startLogic =
                    Configure.With(new CastleWindsorContainerAdapter(container))
                        .Options(o =>
                        {
                            // For any message with several handlers, AuthenticationHandler runs
                            // before the others.
                            o.SpecifyOrderOfHandlers().First<AuthenticationHandler>();

                            // Worker count and maximum parallelism use the same setting, so
                            // parallel handling is capped at the number of workers.
                            o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                            o.SetMaxParallelism(RebusConfigSettings.Workers);

                            // After RetryAttempts failed deliveries, a message is moved to the
                            // queue named "error".
                            o.RetryStrategy(errorQueueName: "error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                        })
                        .Logging(l => l.Log4Net())
                        .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                        //Routing
                        .Routing(r => r.TypeBasedRoutingFromAppConfig())
                        .Sagas(m => m.StoreInNDb())
                        .Events(e =>
                        {
                            e.BeforeMessageSent += (bus, headers, message, context) =>
                            {
                                // When the setting is the string "-1", outgoing messages get no
                                // extra headers; any other value is sent as the
                                // time-to-be-received header together with the express header.
                                if (RebusConfigSettings.TimeToBeReceived != "-1")
                                {
                                    headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                    headers.Add("rbs2-express", "rebus-express");
                                }
                            };
                        });

                #region AzureServiceBus
                //Azure Service Bus Connection string
                string azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");

                // A whitespace-only value counts as unset and selects the MSMQ branch.
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    //Compression configuration
                    string enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");

                    startLogic.Options(o =>
                        {
                            // Compression is on only when the variable equals "true", ignoring
                            // case; any other value leaves it off.
                            if (!string.IsNullOrEmpty(enableCompression)
                                    && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                            }

                            // Short topic names apply only to the Azure Service Bus transport.
                            o.UseShortTopicNames();
                        })
                           .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue)
                                                   .AutomaticallyRenewPeekLock())
                           .Start();
                }
                else
                {
                    // Timeouts are kept in memory on this path, so pending timeouts do not survive
                    // a restart.
                    startLogic
                        //In-memory
                        .Timeouts(x => x.StoreInMemory())
                        //MSMQ
                        .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                        //Subscription
                        .Subscriptions(m => m.StoreInNDb())
                        .Start();
                }
                #endregion
            }
            catch (Exception rootException)
            {
                // Only the top-level message goes into the text; the full exception is passed to
                // the logger as well.
                _logger.Error("RebusInstaller.Install: " + rootException.Message, rootException);

                // The process exits with code 1 on failure, so a supervisor sees this as a
                // failed exit.
                Environment.Exit(1);
            }
        }
    }
}

/// <summary>
/// Handles short and readable topic names for PubSub messages in azure service bus
/// </summary>
public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    /// <summary>
    /// Configures Rebus to the short and readable topic names
    /// </summary>
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        // Registering an ITopicNameConvention here replaces the topic naming Rebus would otherwise
        // use.
        configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    /// <summary>
    /// Topic Name convention
    /// </summary>
    private class ShortTopicNamesConvention : ITopicNameConvention
    {
        /// <summary>
        /// The topic is the type's simple name, with "-" and the environment id appended when that
        /// variable is set: DeleteCallerIdRequest with id "dev" gives "DeleteCallerIdRequest-dev".
        /// Types that share a simple name across namespaces map to the same topic, and the variable
        /// is read on every call.
        /// </summary>
        public string GetTopic(Type type)
        {
            string topicName = type.Name;

            //get environment id from the environment variables
            string environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(environmentId))
            {
                topicName = topicName + "-" + environmentId;
            }
            return topicName;
        }
    }
}
