/*
 * Hosts the handlers as a console process on a Rebus bus wired through Castle Windsor. Main tags
 * log4net output with the customer, instance and environment ids, then builds a container that
 * runs every installer in the assembly. HandlerInstaller registers the message handlers,
 * StartupInstaller registers the startup tasks, and RebusInstaller configures and starts the bus
 * over Azure Service Bus or MSMQ. After installation returns, Main runs each
 * IWantToRunAfterStartingTheBus task and waits on console input to keep the process alive.
 */
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Castle.Windsor.Installer;
using Dorneno.Kcs.Configuration;
using log4net;
using log4net.Config;
using Rebus.Activation;
using Rebus.CastleWindsor;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Log4Net;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
using Rebus.Routing;
using Rebus.Timeouts;
using Rebus.Transport;
using Rebus.Topic;
using Rebus.Injection;
using System;
using System.Reflection;
using Dorneno.Kcs.Core.Global;
using Rebus.AzureServiceBus;
using Rebus.Compression;
using Dorneno.Kcs.Core.Messages;
using Rebus.Pipeline;

public class RebusHost
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    public static void Main(string[] args)
    {
        try
        {
            // These values are available to log4net layouts as global context properties for all
            // loggers in the process.
            GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            // FromAssembly.This() runs every IWindsorInstaller in this assembly while the
            // container is built. By the next line, RebusInstaller has therefore either started
            // the bus or exited the process.
            var container = new WindsorContainer().Install(FromAssembly.This());
            foreach (var handler in container.ResolveAll<IWantToRunAfterStartingTheBus>())
                handler.Start();
            // Blocks until console input arrives, while the bus keeps processing messages on its
            // worker threads.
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
            // The transient lifestyle gives each resolution a new handler instance. The shown
            // handlers keep only their logger and bus as instance state, and share settings
            // through the static HandlerSettings.
            container.Register(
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
            // No lifestyle is given, so Windsor's default singleton lifestyle applies.
            container.Register(
                Classes.FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<IWantToRunAfterStartingTheBus>()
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
                // Runs before any RebusConfigSettings value below is read, including InputQueue.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                var configurer = Configure.With(new CastleWindsorContainerAdapter(container))
                .Options(options =>
               {
                   // The same Workers value sets both the number of worker threads and the maximum
                   // parallelism.
                   options.SetNumberOfWorkers(RebusConfigSettings.Workers);
                   options.SetMaxParallelism(RebusConfigSettings.Workers);
                   // Messages that keep failing are moved to the 'error' queue after RetryAttempts
                   // deliveries, with second-level retries disabled.
                   options.RetryStrategy("error", RebusConfigSettings.RetryAttempts, false, Int32.MaxValue, 10);
               })
                .Logging(l => l.Log4Net())
                .Serialization(sz => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(sz, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                .Routing(r => r.TypeBasedRoutingFromAppConfig())
                .Events(e =>
                {
                    e.BeforeMessageSent += (bus, headers, message, context) =>
                    {
                        // A value of -1 sends messages without an expiry. Any other value is added
                        // to each outgoing message as the time-to-be-received header, together
                        // with the express header.
                        if (Dorneno.Kcs.Configuration.RebusConfigSettings.TimeToBeReceived != "-1")
                        {
                            headers.Add("rbs2-time-to-be-received", Dorneno.Kcs.Configuration.RebusConfigSettings.TimeToBeReceived);
                            headers.Add("rbs2-express", "rebus-express");
                        }
                    };
                });

                var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                // A non-blank service bus URL selects Azure Service Bus; otherwise the bus runs on
                // MSMQ with timeouts stored in memory.
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");

                    configurer.Options(o =>
                    {
                        // Compression is turned on only when the variable equals 'true', ignoring
                        // case. It uses MessageCompressionSize as its size setting.
                        if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        }
                        o.UseShortTopicNames();
                    });
                    // AutomaticallyRenewPeekLock keeps the message lock alive while a handler runs
                    // longer than the lock duration.
                    configurer.Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
                    .Start();
                }
                else
                {
                    // Timeouts stored in memory are lost when the process stops.
                    configurer.Timeouts(x => x.StoreInMemory())
                    .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                    .Start();
                }
            }
            catch (Exception Ex)
            {
                _logger.Error("RebusInstaller.Install: " + Ex.Message, Ex);
                // Any failure while configuring or starting the bus ends the process with exit
                // code 1.
                Environment.Exit(1);
            }
        }
    }

    public interface IWantToRunAfterStartingTheBus
    {
        /// <summary>
        /// Main calls this once for each registered task, after the container has been built.
        /// </summary>
        void Start();
    }

}
public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    /// <summary>
    /// Registered only on the Azure Service Bus path in RebusInstaller.
    /// </summary>
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention : ITopicNameConvention
    {
        /// <summary>
        /// Uses the short type name and, when ALDEVIK_EnvironmentId is set, appends '-' and that
        /// id. For example, ConfigurationUpdated with environment id 'dev' becomes
        /// 'ConfigurationUpdated-dev'. Types with the same name in different namespaces therefore
        /// share a topic.
        /// </summary>
        public string GetTopic(Type type)
        {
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
