/*
 * Starts a Rebus service hosted in a Castle Windsor container. Main sets log4net global properties
 * from environment variables, then installs the IWindsorInstaller classes of this assembly. Those
 * installers register the message handlers and the startup services, and configure and start the
 * bus. Main then starts each IWantToRunAfterStartingTheBus service and waits on Console.Read.
 * RebusInstaller uses Azure Service Bus when a URL variable is set and MSMQ otherwise. The short
 * topic convention names a topic after the message type's short name, with the environment id
 * appended.
 */
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using log4net;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.ITOps;
using Rebus;
using Rebus.Activation;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Retry.Simple;
using Rebus.Subscriptions;
using Rebus.Timeouts;
using Rebus.Transport;
using System;
using System.Reflection;

using Rebus.Sagas;
using Rebus.XmlConfig;
using Rebus.Topic;
using Rebus.Routing;
using Rebus.NHibernate;
using Rebus.Messages;
using Rebus.Pipeline;
using Rebus.CastleWindsor;
using Rebus.Msmq;
using Rebus.AzureServiceBus;
using Rebus.Compression;
using Rebus.Persistence.InMem;
using Rebus.Serialization.Json;

using Rebus.Handlers.Reordering;

public class RebusHost
{
    #region Properties

    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    #endregion

    #region Public methods

    public static void Main(string[] args)
    {
        try
        {
            // log4net layouts can refer to these global properties, so each log line can carry the
            // customer, instance and environment.
            GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            // RebusInstaller starts the bus inside Install. All installers have run before
            // ResolveAll below, so the services start after the bus is up.
            IWindsorContainer windsorContainer = new WindsorContainer().Install(Castle.Windsor.Installer.FromAssembly.This());
            foreach (IWantToRunAfterStartingTheBus service in windsorContainer.ResolveAll<IWantToRunAfterStartingTheBus>())
            {
                service.Start();
            }

            // Keeps the process alive until a character is read from the console, then Main
            // returns.
            Console.Read();
        }
        catch (Exception e)
        {
            // A startup failure is logged and also printed, since logging may not be fully working
            // yet.
            _logger.Error(e);
            Console.WriteLine(e);
        }
    }

    #endregion

    #region Child Classes

    public class HandlerInstaller : IWindsorInstaller
    {
        #region Public methods

        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // Handlers come from this assembly and from the assembly that contains the ITOps
            // AuthenticationHandler. Transient lifestyle gives a new handler instance each time
            // one is resolved.
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly()).BasedOn<IHandleMessages>()
                .WithServiceAllInterfaces().LifestyleTransient());

            Assembly assembly = typeof(Dorneno.Kcs.Core.ITOps.AuthenticationHandler).Assembly;
            container.Register(Classes.FromAssembly(assembly).BasedOn<IHandleMessages>()
                .WithServiceAllInterfaces().LifestyleTransient());
        }

        #endregion
    }

    public class StartupInstaller : IWindsorInstaller
    {
        #region Public methods

        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // Registers the startup services so Main can resolve them by their interface.
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly()).BasedOn<IWantToRunAfterStartingTheBus>()
                .WithService.AllInterfaces());
        }

        #endregion
    }

    public class RebusInstaller : IWindsorInstaller
    {
        #region Public methods

        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            try
            {
                // Runs before any RebusConfigSettings value is read below, so the queue names used
                // here already include the environment id.
                Dorneno.Kcs.Configuration.RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                RebusConfigurer rebusBuilder = Configure.With(
                        new CastleWindsorContainerAdapter(container))
                        .Options(o =>
                        {
                            // For any message, the ITOps AuthenticationHandler runs before the
                            // other handlers.
                            o.SpecifyOrderOfHandlers()
                            .First<Dorneno.Kcs.Core.ITOps.AuthenticationHandler>();
                            // The same setting gives both the worker count and the maximum
                            // parallelism.
                            o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                            o.SetMaxParallelism(RebusConfigSettings.Workers);
                            // After RetryAttempts failed deliveries a message moves to the "error"
                            // queue, and it gets no second-level retry.
                            o.RetryStrategy(
                                errorQueueName: "error",
                                maxDeliveryAttempts: RebusConfigSettings.RetryAttempts,
                                secondLevelRetriesEnabled: false);
                        })
                        .Logging(l => l.Log4Net())
                        .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                        .Routing(r => r.TypeBasedRoutingFromAppConfig())
                        .Sagas(m => m.StoreInNDb())
                        .Events(e =>
                        {
                            e.BeforeMessageSent += (bus, headers, message, context) =>
                            {
                                // "-1" turns the feature off. Any other value is added to every
                                // outgoing message as its time-to-be-received, together with the
                                // express header.
                                if (RebusConfigSettings.TimeToBeReceived != "-1")
                                {
                                    headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                    headers.Add("rbs2-express", "rebus-express");
                                }
                            };
                        });

                // The choice of transport depends only on whether this variable holds non-blank
                // text.
                if (!String.IsNullOrWhiteSpace(EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl")))
                {
                    string enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    rebusBuilder
                        .Options(o =>
                        {
                            // Compression is enabled only when the value is "true" in any letter
                            // case. For example, "TRUE" enables it, but "1" does not.
                            if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                            }
                            // Only the Azure transport uses the short topic names.
                            o.UseShortTopicNames();
                        })
                        .Transport(t => t.UseAzureServiceBus(EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl"), RebusConfigSettings.InputQueue)
                            .AutomaticallyRenewPeekLock())
                        .Start();
                }
                else
                {
                    // On MSMQ, timeouts are kept in memory, and subscriptions are stored with
                    // StoreInNDb, like the sagas.
                    rebusBuilder
                        .Timeouts(x => x.StoreInMemory())
                        .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                        .Subscriptions(m => m.StoreInNDb())
                        .Start();
                }

            }
            catch (Exception e)
            {
                _logger.Error("RebusInstaller.Install: " + e.Message, e);
                // A configuration failure ends the process with exit code 1, so Main never goes on
                // to start services without a bus.
                Environment.Exit(1);
            }
        }

        #endregion
    }

    /// <summary>
    /// Implemented by services that Main starts only after the bus has started.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }

    #endregion
}

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        // Replaces Rebus's default topic naming with the convention below.
        configurer.Register<ITopicNameConvention>(c =>
        {
            return new ShortTopicNamesConvention();
        });
    }

    class ShortTopicNamesConvention : ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            // Type.Name leaves out the namespace. For example, OrderPlaced with environment id
            // "dev" gives "OrderPlaced-dev", and with no environment id gives "OrderPlaced". Types
            // with the same name in different namespaces share a topic.
            string topic = type.Name;
            string envId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(envId))
                topic += $"-{envId}";
            return topic;
        }
    }
}
