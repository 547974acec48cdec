/*
 * Starts the host process: Main sets log4net context properties from environment variables, builds
 * a Windsor container that runs the installers found in this assembly, then calls Start on each
 * registered IWantToRunAfterStartingTheBus and blocks on console input. HandlerInstaller registers
 * message handlers, StartupInstaller registers the startup services, and RebusInstaller configures
 * and starts the Rebus bus while the container is being installed. The transport is Azure Service
 * Bus when an Azure URL environment variable is set, otherwise MSMQ. On Azure, topic names come
 * from ShortTopicNamesConvention, which uses the message type name plus the environment id.
 */
using System;
using System.Reflection;

using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Castle.Windsor.Installer;

using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

using log4net;

using Rebus.Compression;
using Rebus.Config;
using Rebus.Serialization.Json;
using Rebus.Handlers.Reordering;
using Rebus.NHibernate;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
using Rebus.Topic;

public class RebusHost
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    public static void Main(string[] args)
    {
        try
        {
            // The below is to configure corresponding fields of Log4net appender
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            // Install runs every IWindsorInstaller in this assembly, so the bus is configured and
            // started inside this call, before any startup service is resolved below.
            var container = new WindsorContainer().Install(FromAssembly.This());

            // Startup services resolve only after installation has returned, so they work against
            // a bus that has already started.
            foreach (IWantToRunAfterStartingTheBus serviceToRun in container.ResolveAll<IWantToRunAfterStartingTheBus>())
            {
                serviceToRun.Start();
            }
            // Blocks the main thread so the process stays up until a key is read from the console.
            Console.Read();
        }
        catch (Exception e)
        {
            // An exception here is logged and printed, then Main returns and the process ends;
            // failures inside RebusInstaller instead exit with code 1.
            _logger.Error(e);
            Console.WriteLine(e);
        }
    }

    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // WithServiceAllInterfaces registers each class under every handler interface it
            // implements, so one class handling several message types serves each of them, with a
            // new transient instance per resolution.
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<Rebus.Handlers.IHandleMessages>()
                .WithServiceAllInterfaces()
                .LifestyleTransient());

            // Handlers are also taken from the assembly that holds AuthenticationHandler, which
            // the ordering option below runs first.
            Assembly coreHandlersAssembly = typeof(Dorneno.Kcs.Core.ITOps.AuthenticationHandler).Assembly;
            container.Register(Classes.FromAssembly(coreHandlersAssembly)
                .BasedOn<Rebus.Handlers.IHandleMessages>()
                .WithServiceAllInterfaces()
                .LifestyleTransient());
        }
    }

    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // No lifestyle is given, so Windsor's default singleton lifestyle applies and each
            // startup service is created once.
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly()).
                BasedOn<IWantToRunAfterStartingTheBus>().WithService.AllInterfaces());
        }
    }

    public class RebusInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            try
            {
                // The queue name is rewritten with the environment id before
                // RebusConfigSettings.InputQueue is read for the transport below.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                var cfg = Configure.With(new CastleWindsorContainerAdapter(container))
                    .Options(options =>
                    {
                        // For any incoming message, AuthenticationHandler runs before the other
                        // handlers registered for it.
                        options.SpecifyOrderOfHandlers()
                            .First<Dorneno.Kcs.Core.ITOps.AuthenticationHandler>();

                        // Workers and maximum parallelism use the same setting, so each worker can
                        // process one message at a time.
                        options.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        options.SetMaxParallelism(RebusConfigSettings.Workers);

                        // After RetryAttempts failed deliveries, a message is moved to the queue
                        // named "error".
                        options.RetryStrategy(errorQueueName: "error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                    })
                    .Logging(l => l.Log4Net())
                    // Rebus 8 serializes with System.Text.Json by default; the messages carry their types.
                    .Serialization(sz => sz.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())
                    .Sagas(m => m.StoreInNDb());

                cfg.Events(e =>
                {
                    e.BeforeMessageSent += (bus_, headers_, message_, seCon) =>
                    {
                        // The value "-1" turns the feature off; any other value adds both headers
                        // to every outgoing message.
                        if (RebusConfigSettings.TimeToBeReceived != "-1")
                        {
                            headers_.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                            headers_.Add("rbs2-express", "rebus-express");
                        }
                    };
                });

                string azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                // A missing, empty or whitespace-only URL selects the MSMQ branch.
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    // Use Azure Service Bus
                    string enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");

                    cfg.Options(o =>
                    {
                        // Only the text "true" in any letter case enables compression; for
                        // example, "TRUE" enables it, while "1" or "yes" do not.
                        if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            //This feature of the Azure Service Bus (compression) it can be enabled/disabled with Rebus configuration
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        }
                        //In Azure Service Bus, the entity path can have over 260 characters, that's why it is required to use short and readable names
                        //for all messages (commands, events)
                        o.UseShortTopicNames();
                    })
                    .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
                    .Start();
                }
                else
                {
                    // Use MSMQ
                    cfg.Timeouts(x => x.StoreInMemory())
                    .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                    .Subscriptions(s => s.StoreInNDb())
                    .Start();
                }
            }
            catch (Exception e)
            {
                RebusHost._logger.Error("RebusInstaller.Install: " + e.Message, e);
                // A failed bus setup ends the process with exit code 1, so the exit code shows
                // the failure.
                Environment.Exit(1);
            }
        }
    }

    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }
}

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    public static void UseShortTopicNames(this Rebus.Config.OptionsConfigurer configurer)
    {
        configurer.Register<ITopicNameConvention>(_ => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention : ITopicNameConvention
    {
        /// <summary>
        /// The simple type name is used, so types with the same name in different namespaces map to
        /// the same topic. For example, with an environment id of e1, SearchStarted becomes
        /// "SearchStarted-e1", and it stays "SearchStarted" when the id is missing or empty.
        /// </summary>
        public string GetTopic(Type type)
        {
            string prefix = type.Name;
            string envId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            if (!string.IsNullOrEmpty(envId))
            {
                prefix += "-" + envId;
            }

            return prefix;
        }
    }
}
