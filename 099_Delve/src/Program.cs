/*
 * Hosts the service as a console process. Main stamps log4net's global context with customer,
 * instance and environment ids from environment variables. It then builds a Windsor container from
 * every installer in this assembly: message handlers, startup services, and the Rebus bus, which
 * is configured and started during installation. After installation each
 * IWantToRunAfterStartingTheBus service is started, and the process stays alive until console
 * input arrives.
 */
using System;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Castle.Windsor.Installer;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Log4NetSetup = log4net.Config.XmlConfigurator;
using log4net;
using log4net.Layout;
using System.Reflection;
using Rebus.Handlers;
using Rebus.Bus;
using Rebus.Config;
using Rebus.Topic;
using Rebus.Injection;
using Rebus.Compression;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
public class RebusHost
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    public static void Main(string[] args)
    {
        try
        {
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            IWindsorContainer container = new WindsorContainer().Install(FromAssembly.This());

            // Runs only after Install has returned, so startup services can rely on the bus
            // already having been started by RebusInstaller.
            foreach (IWantToRunAfterStartingTheBus service in container.ResolveAll<IWantToRunAfterStartingTheBus>())
            {
                service.Start();
            }

            // Blocks the main thread. Rebus workers keep handling messages in the background until
            // a key is read.
            System.Console.Read();
        }
        catch (Exception ex)
        {
            _logger.Error(ex);
            System.Console.WriteLine(ex);
        }
    }



    /// <summary>
    /// Registers every message handler in this assembly under all its interfaces. The transient
    /// lifestyle gives each resolve a new instance.
    /// </summary>
    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            container.Register(
                Classes.FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<IHandleMessages>()
                .WithService.AllInterfaces()
                .LifestyleTransient());
        }
    }

    /// <summary>
    /// Registers startup services without a lifestyle, so Windsor's default singleton applies and
    /// each service is a single shared instance.
    /// </summary>
    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            container.Register(
                Classes.FromAssembly(Assembly.GetExecutingAssembly())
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
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
               
                var rebusconfig = Rebus.Config.Configure.With(new Rebus.Config.CastleWindsorContainerAdapter(container))
                    .Options(o =>
                    {
                        // Worker count and maximum parallelism share one setting, so each worker
                        // handles at most one message at a time.
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        o.SetMaxParallelism(RebusConfigSettings.Workers);
                        // Messages that still fail after RetryAttempts deliveries are moved to the
                        // "error" queue.
                        o.RetryStrategy(errorQueueName: "error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts); 
                    }).Logging(l => l.Log4Net())
                    .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())
                    .Events(e => e.BeforeMessageSent += (bus, headers, message, context) =>
                    {
                        // A value of "-1" turns this off. Any other value is attached as the
                        // message's time-to-be-received together with the express header on every
                        // outgoing message.
                        if (RebusConfigSettings.TimeToBeReceived != "-1")
                        {
                            headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                            headers.Add("rbs2-express", "rebus-express");
                        }
                    }); ;

                string serviceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");

                // A service bus URL selects Azure Service Bus. Without it the bus falls back to
                // MSMQ.
                if (!string.IsNullOrWhiteSpace(serviceBusUrl))
                {
                    string enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");

                    rebusconfig.Options(o =>
                    {
                        // Compression is enabled only when the variable equals "true" in any
                        // letter case. The threshold comes from MessageCompressionSize.
                        if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase)==0)
                        {
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        }
                        o.UseShortTopicNames();
                    })
                    .Transport(t => t.UseAzureServiceBus(serviceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
                   .Start();
                }
                else
                {
                    // Deferred messages, such as the cache handler's reschedule, are kept in
                    // memory on the MSMQ path. A pending deferral is therefore lost if the process
                    // stops.
                    rebusconfig.Timeouts(x => x.StoreInMemory())
                    .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                   .Start();

                }
            }
            catch (Exception ex)
            {
                _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                // Exits with code 1 after a failure, so a supervisor reading the exit code
                // sees a failed stop.
                System.Environment.Exit(1);
            }
        }


    }

    /// <summary>
    /// Implemented by services that must start once the container is built and the bus is running.
    /// Main calls Start on each of them.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }
}

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    /// <summary>
    /// Replaces Rebus's topic naming for the Azure Service Bus path with ShortTopicNamesConvention.
    /// </summary>
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention : ITopicNameConvention
    {
        /// <summary>
        /// Uses the bare type name, without its namespace, plus the environment id when one is set.
        /// ConfigurationUpdated with environment id 42 maps to topic "ConfigurationUpdated-42", and
        /// types with the same name in different namespaces share a topic.
        /// </summary>
        public string GetTopic(Type type)
        {
            string TopicName= type.Name;
            string environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(environmentId))
            {
                TopicName=TopicName+ "-" + environmentId;
            }

            return TopicName;
        }
    }
}
