/*
 * Hosts the service. Main tags log4net output with customer, instance and environment ids read
 * from environment variables, builds a Windsor container that runs every installer in this
 * assembly, calls Start on each IWantToRunAfterStartingTheBus, and then blocks on Console.Read to
 * keep the process alive. The installers register message handlers as transient, register startup
 * tasks, and configure and start the Rebus bus. The bus runs over Azure Service Bus when its URL
 * variable is set, and over MSMQ with in-memory timeouts otherwise.
 */
using ILog = log4net.ILog;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration;
using log4net;
using log4net.Appender;
using Rebus.Config;
using Rebus.Persistence.InMem;
using Rebus.Compression;
using Rebus.Logging;
using Rebus.Messages;
using Rebus.Retry.Simple;
using Rebus.Topic;
using Rebus.Routing.TypeBased;
using Rebus.Pipeline;
using System;
using System.Reflection;

public class RebusHost
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    public static void Main(string[] args)
    {
        try
        {
            GlobalContext.Properties["CustomerId"] = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            GlobalContext.Properties["InstanceId"] = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            GlobalContext.Properties["EnvironmentId"] = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            // Installation starts the bus inside RebusInstaller, so the bus is already running
            // before any startup task is resolved and started below.
            var container = new WindsorContainer().Install(Castle.Windsor.Installer.FromAssembly.This());

            foreach (var task in container.ResolveAll<IWantToRunAfterStartingTheBus>())
                task.Start();

            // Main returns, and the process ends, once a character is read from the console.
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
            // Each handler class is registered under all its interfaces with a transient
            // lifestyle, so each resolution yields a new handler instance.
            container.Register(
                Classes.FromAssembly(Assembly.GetExecutingAssembly())
                    .BasedOn<Rebus.Handlers.IHandleMessages>()
                    .WithService.AllInterfaces()
                    .LifestyleTransient());
        }
    }

    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // No lifestyle is given, so Windsor's default singleton lifestyle applies to each
            // startup task.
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
                // Called before any RebusConfigSettings queue value is read below.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                // Configure RebusBus API
                var rebusConfigurer = Configure.With(new CastleWindsorContainerAdapter(container))

                    // Some inline options
                    .Options(o =>
                    {
                        // Worker count and maximum parallelism come from the same setting, which
                        // caps concurrent handling at that count.
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        o.SetMaxParallelism(RebusConfigSettings.Workers);
                        // Messages that still fail after the configured number of delivery
                        // attempts are moved to the queue named error.
                        o.RetryStrategy(errorQueueName: "error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                    })


                    // Configure Logging
                    .Logging(l => l.Log4Net())
                    .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))

                    // Configure TypeBasedRouting
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())

                   .Events(e => e.BeforeMessageSent += (bus, headers, message, context) =>
                   {

                       // With any value other than "-1", every outgoing message gets both the
                       // time-to-be-received header and the express header.
                       if (RebusConfigSettings.TimeToBeReceived != "-1")
                       {
                           headers.Add(Headers.TimeToBeReceived, RebusConfigSettings.TimeToBeReceived);
                           headers.Add(Headers.Express, "rebus-express");
                       }
                   });

                // A non-blank Azure Service Bus URL selects that transport; otherwise MSMQ is
                // used.
                var @azureServiceBusUrl = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");

                if (!string.IsNullOrWhiteSpace(@azureServiceBusUrl))
                {
                    string enableCompression = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");

                    rebusConfigurer
                           .Options(o =>
                           {
                               // Compression is enabled only when the variable equals "true" in
                               // any case, such as "TRUE", with the configured size as the
                               // threshold.
                               if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                                   {
                                        o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                                   }

                               o.UseShortTopicNames();
                           })

                       // Configure Transport
                       .Transport(t => t.UseAzureServiceBus(@azureServiceBusUrl, RebusConfigSettings.InputQueue)
                        .AutomaticallyRenewPeekLock())
                        .Start();
                }
                else
                {
                    // Timeouts here live in process memory, so deferred messages such as the
                    // scheduled CacheUserAvailabilityRequest are lost when the process stops;
                    // StartupClass defers a new one at the next start.
                    rebusConfigurer

                        // Configure TimeoutManager
                        .Timeouts(x => x.StoreInMemory())

                        // Configure Transport
                        .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))

                        // Configure Service StartUp
                        .Start();
                }
            }
            catch (Exception e)
            {
                _logger.Error("RebusInstaller.Install: " + e.Message, e);
                // Exit code 1 reports that the bus did not start; the log shows why.
                Environment.Exit(1);
            }
        }
    }

    /// <summary>
    /// Implemented by classes that must run once the bus has started; Main calls Start
    /// synchronously on each one.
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

    class ShortTopicNamesConvention : ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            // The topic is the type's short name without its namespace, so two types with the same
            // name share a topic.
            var fullName = type.Name;

            var environmentId = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            // With an environment id set, the id is appended: CacheUserAvailabilityRequest with
            // the id dev gives CacheUserAvailabilityRequest-dev.
            if (!string.IsNullOrEmpty(environmentId))
                fullName += "-" + environmentId;

            return fullName;
        }
    }
}
