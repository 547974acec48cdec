/*
 * Hosts the coordinator process. Main tags log4net's global context with customer, instance and
 * environment ids from environment variables, builds a Castle Windsor container from this
 * assembly's installers, calls Start on every IWantToRunAfterStartingTheBus component, and then
 * waits for console input. The installers register the message handlers as transient and the
 * startup components, then configure and start the Rebus bus. The bus uses Azure Service Bus when
 * its connection string variable is set and MSMQ otherwise. With Azure Service Bus, topics are
 * named after the event type, suffixed with the environment id when one is set.
 */
using Rebus.Serialization.Json;
using Castle.Windsor;
using log4net;
using Rebus.Config;
using Rebus.Retry.Simple;
using System;
using System.Reflection;
using Castle.MicroKernel.Registration;
using Dorneno.Kcs.Configuration;
using Rebus.Routing;
using Rebus.Handlers;
using Rebus.Compression;
using Rebus.Persistence.InMem;
using Rebus.Topic;
using Dorneno.Kcs.Core.Global;

public class RebusHost
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    /// <summary>
    /// Application entry point.
    /// </summary>
    /// <remarks>
    /// When the coordinator starts, it invokes the Start method on all of the IWantToRunAfterStartingTheBus implementations.
    /// </remarks>
    public static void Main(string[] args)
    {
        try
        {
            ((log4net.Util.ContextPropertiesBase)log4net.GlobalContext.Properties)["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            ((log4net.Util.ContextPropertiesBase)log4net.GlobalContext.Properties)["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            ((log4net.Util.ContextPropertiesBase)log4net.GlobalContext.Properties)["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            // FromAssembly.This runs every IWindsorInstaller in this assembly, including the three
            // below, so the bus is configured and started during this call.
            var container = new WindsorContainer().Install(Castle.Windsor.Installer.FromAssembly.This());

            //Start your coordinator(s)
            var startables = container.ResolveAll<IWantToRunAfterStartingTheBus>();
            // Start components run only after installation has returned, that is, after
            // RebusInstaller has started the bus.
            foreach (IWantToRunAfterStartingTheBus startable in startables)
            {
                startable.Start();
            }

            /* Press <ENTER> to exit RebusHost.exe. */
            Console.Read();
        }
        catch (Exception ex)
        {
            // A startup failure is logged and printed, and then Main returns and the process ends.
            _logger.Error(ex);
            System.Console.WriteLine(ex);
        }
    }

    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // Registers each class in this assembly that implements IHandleMessages under all its
            // interfaces as transient, so every message gets a new handler instance and instance
            // fields do not carry over between messages.
            container.Register(
                Classes
                .FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn(typeof(IHandleMessages))
                .WithService.AllInterfaces()
                .LifestyleTransient());
        }
    }

    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // No lifestyle is given, so Windsor's default singleton applies and each startup
            // component exists once.
            container.Register(
                Classes
                    .FromAssembly(Assembly.GetExecutingAssembly())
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
                // Queue names in the config file get the environment id before any queue setting
                // is read below.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                var configurer = Configure.With(new Rebus.Config.CastleWindsorContainerAdapter(container))
                    .Options(o =>
                    {
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        // Parallelism is capped at the worker count.
                        o.SetMaxParallelism(RebusConfigSettings.Workers);
                        // A message that still fails after this many delivery attempts is moved to
                        // Rebus's error queue.
                        o.RetryStrategy(maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                    })
                    .Logging(l => l.Log4Net())
                    .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Events(e => e.BeforeMessageSent += (bus, headers, message, context) =>
                    {
                        // The setting "-1" turns off these headers; any other value is added to
                        // every outgoing message as its time to be received, and the message is
                        // marked express.
                        if (RebusConfigSettings.TimeToBeReceived != "-1")
                        {
                            headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                            headers.Add("rbs2-express", "rebus-express");
                        }
                    })
                    .Routing(r => r.TypeBasedRoutingFromAppConfig());
                var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                // A non-blank Azure Service Bus connection string selects that transport;
                // otherwise MSMQ with in-memory timeouts is used.
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    configurer.Options(o =>
                    {
                        // Compression is turned on only when the variable equals "true", ignoring
                        // case, with MessageCompressionSize passed as the size threshold.
                        if (!String.IsNullOrEmpty(enableCompression) && String.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        }
                        // Replaces Rebus's default topic naming with ShortTopicNamesConvention
                        // below.
                        o.UseShortTopicNames();
                    })
                    .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue)
                        .AutomaticallyRenewPeekLock())
                    .Start();
                }
                else
                {
                    // Timeouts kept in memory are lost when the process stops.
                    configurer.Timeouts(x => x.StoreInMemory())
                    .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                    .Start();
                }
            }
            catch (Exception ex)
            {
                RebusHost._logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                // Any configuration or startup failure is logged and ends the process with exit
                // code 1.
                Environment.Exit(1);
            }
        }
    }
    /// <summary>
    /// Implemented by components that Main starts once the container, and with it the bus, is up.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }
}

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    public static void UseShortTopicNames(this Rebus.Config.OptionsConfigurer configurer)
    {
        // Registered through Rebus's options so it replaces the default ITopicNameConvention.
        configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention : ITopicNameConvention
    {
        public string GetTopic(Type eventType)
        {
            // Only the short type name is used, so event types with the same name in different
            // namespaces share a topic. For example, UserCreated with environment id "test"
            // becomes "UserCreated-test".
            var topic = eventType.Name;
            string environmentName = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            // Added Condition For compatibility on premise with All Messages, Issue reported by Team
            if (!string.IsNullOrEmpty(environmentName))
            {
                // Without an environment id, the topic is just the type name.
                topic = topic + "-" + environmentName;
            }
            return topic;
        }
    }
}
