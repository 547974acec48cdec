/*
 * Starts the handler process. Main stores the customer, instance and environment ids as log4net
 * global properties and builds a Castle Windsor container from the installers in this assembly. It
 * then starts each registered startup task and blocks on Console.Read to keep the process alive.
 * The installers register the message handlers and startup tasks, and RebusInstaller configures
 * and starts the bus: Azure Service Bus when ALDEVIK_AzureServiceBusUrl is set, MSMQ otherwise. On
 * the Azure path, a topic-name convention reduces each topic to the type name plus the environment
 * id.
 */
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using log4net.Util;
using log4net;
using Rebus.Bus;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Retry.Simple;
using System;
using System.Reflection;
using Rebus.Log4Net;
using Dorneno.Kcs.Configuration;
using Rebus.CastleWindsor;
using Rebus.Topic;
using Rebus.Compression;
using Rebus.Persistence.InMem;
using Dorneno.Kcs.Core.Global;

public class RebusHost
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    public static void Main(string[] args)
    {
        try
        {
            // Set before the container is built, so log entries written during installation can
            // already include these values.
            GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            
            // Add a windsor container
            var windsorContainer = new WindsorContainer().Install(Castle.Windsor.Installer.FromAssembly.This());

            // Fire all startup tasks
            foreach (IWantToRunAfterStartingTheBus _to in windsorContainer.ResolveAll<IWantToRunAfterStartingTheBus>())
            {
                // RebusInstaller starts the bus inside Install, which finishes before the
                // container is returned, so the bus is already running when each task starts.
                _to.Start();
            }
            // Blocks until console input arrives; without it Main would return and the process
            // would exit.
            Console.Read();
        }
        catch (Exception e)
        {
            // Startup failures are written both to the log and to the console, and Main then
            // returns.
            _logger.Error(e);
            Console.WriteLine(e);
        }
    }

    /// <summary>
    /// Components implementing this interface are registered by StartupInstaller and started by
    /// Main once the bus is up.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }

    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // Transient lifestyle gives each resolve a new handler instance. AllInterfaces
            // registers each class under every IHandleMessages<T> it implements, so Rebus can find
            // it by message type.
            container.Register(
              // register all implementations of IHandleMessages<> found in the current assembly:          
              Classes.FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<IHandleMessages>()
                .WithService.AllInterfaces()
                .LifestyleTransient()
            );
        }
    }

    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // No lifestyle is set, so Windsor's default singleton applies to startup tasks.
            container.Register(
                Classes.FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<RebusHost.IWantToRunAfterStartingTheBus>()
                .WithService.AllInterfaces()
            );
        }
    }

    public class RebusInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            try
            {
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                var rebusConfig = Configure.With(new CastleWindsorContainerAdapter(container))
                    .Options(o =>
                    {
                        // Workers and maximum parallelism come from the same setting, so each
                        // worker handles at most one message at a time.
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        o.SetMaxParallelism(RebusConfigSettings.Workers);
                        // A message that still fails after RetryAttempts deliveries moves to the
                        // queue named "error".
                        o.RetryStrategy(errorQueueName: "error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                    })
                    .Logging(l => l.Log4Net())
                    .Serialization(sz => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(sz, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())
                    .Events(e => e.BeforeMessageSent += (bus, headers, message, context) =>
                    {
                        // The value "-1" turns off the expiry header; any other value is added,
                        // together with the express header, to every outgoing message.
                        if (RebusConfigSettings.TimeToBeReceived != "-1")
                        {
                            headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                            headers.Add("rbs2-express", "rebus-express");
                        }
                    });

                // if an Azure Service Bus connection string is set, then use that instead
                var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                // A blank or whitespace-only variable counts as unset and selects the MSMQ branch.
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    rebusConfig
                        .Options(o =>
                        {
                            // Only the exact text "true" in any case enables compression: "TRUE"
                            // turns it on, but "1" or "yes" do not.
                            if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                // enable compression for messages with a size larger than the specified number of bytes
                                o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                            }

                            o.UseShortTopicNames(); // the default topic names are too long for the cloud service bus ...
                        })
                        .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
                        .Start();
                }
                else
                {
                    // The MSMQ branch keeps timeouts in memory, so deferred messages do not
                    // survive a process restart.
                    rebusConfig
                        .Timeouts(x => x.StoreInMemory())
                        .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                        .Start();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(String.Format("RebusInstaller.Install: {0}", ex.Message), ex);
                // Exits with a non-zero code after a failure, so the exit code shows that the bus
                // failed to start.
                Environment.Exit(1);
            }
        }
    }


}

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        // Replaces Rebus's topic naming with the convention below; it is called only from the
        // Azure Service Bus options.
        configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention : ITopicNameConvention
    {

        public string GetTopic(Type type)
        {
            // Uses the bare type name without its namespace, so message types with the same name
            // in different namespaces share a topic.
            var topic = type.Name;

            var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            // For example, type ConfigurationUpdated with environment id "test" gives
            // "ConfigurationUpdated-test"; without an environment id the type name is used alone.
            if (!string.IsNullOrEmpty(environmentId))
                topic = $"{topic}-{environmentId}";

            return topic;
        }
    }
}
