/*
 * Hosts the service process. Main tags log4net output with ids from environment variables, lets
 * Castle Windsor run the installers in this assembly, starts each registered startup component and
 * then blocks on console input. The installers register message handlers and startup components,
 * then build and start the Rebus bus. The bus uses Azure Service Bus when its connection string is
 * set and MSMQ otherwise, and on Azure a topic convention names topics after the type plus the
 * environment id.
 */
using System;
using System.Reflection;
using log4net;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Castle.Windsor.Installer;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Persistence.InMem;
using Dorneno.Kcs.Cases.StUF;
using Rebus.Bus;
using Rebus.Routing.TypeBased;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration;
using Rebus.Routing;
using Rebus.Compression;
using Rebus.Pipeline;
using Rebus.NHibernate;
using Rebus.Subscriptions;
using Rebus.Timeouts;
using Rebus.Retry.Simple;
using Rebus.Transport;
using Rebus.Handlers.Reordering;
using Rebus.AzureServiceBus;
using Rebus.Topic;
using Rebus.Injection;
using Rebus.Serialization.Json;

public class RebusHost
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    public static void Main(string[] args)
    {
        try
        {
            // log4net global properties apply to every thread, so any log line can include the
            // customer, instance and environment ids when the layout references them.
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            IWindsorContainer container = new WindsorContainer();
            // Installing runs RebusInstaller too, so the bus is configured and started here,
            // before the startup components run.
            container.Install(FromAssembly.This());

            foreach (IWantToRunAfterStartingTheBus item in container.ResolveAll<IWantToRunAfterStartingTheBus>())
            {
                item.Start();
            }
            // Blocks until console input arrives, which keeps the process and its bus workers
            // alive.
            Console.Read();
        }
        catch (Exception ex)
        {
            _logger.Error(ex);
            Console.WriteLine(ex);
        }
    }

    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // The transient lifestyle gives each message new handler instances, and registering
            // all interfaces lets Rebus resolve handlers by message type.
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly()).BasedOn<IHandleMessages>().WithServiceAllInterfaces().LifestyleTransient());

            // AuthenticationHandler is used only to locate the core assembly, whose handlers are
            // registered as well.
            var coreAssembly = typeof(AuthenticationHandler).Assembly;
            container.Register(Classes.FromAssembly(coreAssembly).BasedOn<IHandleMessages>().WithServiceAllInterfaces().LifestyleTransient());
        }
    }

    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly()).BasedOn<IWantToRunAfterStartingTheBus>().WithService.AllInterfaces());
        }
    }

    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }

    public class RebusInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            try
            {               
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                // TypeNameHandling.All writes .NET type names into each JSON payload, so
                // polymorphic DTOs deserialize to their concrete types. Routing is read from the
                // app config.
                var config = Configure.With(new Rebus.Config.CastleWindsorContainerAdapter(container))
                .Options(o =>
                {
                    // AuthenticationHandler runs before any other handler of the same message.
                    o.SpecifyOrderOfHandlers().First<AuthenticationHandler>();
                    o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                    // Setting parallelism to the worker count caps concurrent processing at
                    // Workers messages.
                    o.SetMaxParallelism(RebusConfigSettings.Workers);
                    // A failing message is tried at most RetryAttempts times before Rebus moves it
                    // to the error queue.
                    o.RetryStrategy(maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                })
                .Logging(l => l.Log4Net())
                .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                .Routing(r => r.TypeBasedRoutingFromAppConfig())
                .Sagas(m => m.StoreInNDb())
                .Events(e =>
                {
                    e.BeforeMessageSent += (bus, headers, message, context) =>
                    {
                        // A setting of "-1" sends messages without extra headers. Any other value
                        // becomes the time-to-be-received header and also marks the message
                        // express.
                        if (RebusConfigSettings.TimeToBeReceived != "-1")
                        {
                            headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                            headers.Add("rbs2-express", "rebus-express");
                        }
                    };
                });

                string azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");

                //If available use AzureServiceBus transport
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    string messageCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    config.Options(o => {
                        // Compression is enabled only when the variable equals "true" in any case,
                        // such as "TRUE". Only bodies above MessageCompressionSize bytes are
                        // compressed.
                        if (!string.IsNullOrEmpty(messageCompression) && string.Compare(messageCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        o.UseShortTopicNames();
                    })
                        .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
                        .Start();
                }
                else //Use MSMQ
                {
                    // On the MSMQ path, timeouts for deferred messages are kept in memory and lost
                    // on restart, while subscriptions go to the NDb store.
                    config.Timeouts(x => x.StoreInMemory())
                        .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                        .Subscriptions(m => m.StoreInNDb())
                        .Start();
                }
            }
            catch (Exception e)
            {
                // A failure here leaves no bus, so the process exits with exit code 1.
                _logger.Error("RebusInstaller.Install: " + e.Message, e);
                //Exit application.
                Environment.Exit(1);
            }
        }
    }
}

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention : ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            // Only the short type name is used, so same-named types from different namespaces
            // share a topic. For example, CreateCaseResponse with environment id "test" gives
            // "CreateCaseResponse-test", and with no id it stays "CreateCaseResponse".
            string messageType = type.Name;

            string environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(environmentId))
            {
                messageType = messageType + "-" + environmentId;
            }

            return messageType;
        }
    }
}
