/*
 * Hosts the message handlers as a console process. Main tags log4net's global context from
 * environment variables and installs every Windsor installer in this assembly. HandlerInstaller
 * registers message handlers and StartupInstaller registers startup hooks. RebusInstaller
 * configures the Rebus bus and starts it during the install, so the bus is running before Main
 * resolves each IWantToRunAfterStartingTheBus and calls Start. The transport is Azure Service Bus
 * when a connection string is set, otherwise MSMQ.
 * ShortAndReadableTopicsRebusConfigurationExtensions names Azure topics by simple type name plus
 * environment id.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using log4net;
using Rebus.Activation;
using Rebus.CastleWindsor;
using Rebus.Config;
using Rebus.Events;
using Rebus.Log4Net;
using Rebus.Persistence.InMem;
using Rebus.Routing.TypeBased;
using System;
using System.Reflection;
using Rebus.AzureServiceBus;
using Rebus.Compression;
using Rebus.Handlers.Reordering;
using Rebus.Retry.Simple;
using Rebus.Subscriptions;
using Dorneno.Kcs.Core.ITOps;

public class RebusHandlerWithPipeline
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHandlerWithPipeline));

    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // Handlers are registered from both this assembly and the one containing
            // AuthenticationHandler, each as transient under all of its interfaces, so Rebus
            // resolves a fresh instance per message.
            Assembly executing = Assembly.GetAssembly(typeof(AuthenticationHandler));

            container.Register(
                Classes.FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<Rebus.Handlers.IHandleMessages>()
                .WithService.AllInterfaces()
                .LifestyleTransient());

            container.Register(
                Classes.FromAssembly(executing)
                .BasedOn<Rebus.Handlers.IHandleMessages>()
                .WithService.AllInterfaces()
                .LifestyleTransient());
        }
    }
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
                // Runs before the configurer reads RebusConfigSettings, so any queue-name change
                // it makes is in place when InputQueue is used for the transport below.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                var configurer = Configure.With(new CastleWindsorContainerAdapter(container))

                    // as tho authentication handler is dependent on various handler hence keeping it as first handler in messages
                    .Options(o =>
                    {
                        o.SpecifyOrderOfHandlers().First<AuthenticationHandler>();
                    })
                    .Options(o =>
                    {
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                    })
                    .Options(o =>
                    {
                        // A message that fails RetryAttempts deliveries is moved to the "error"
                        // queue, and second-level retries are off.
                        o.RetryStrategy("error", RebusConfigSettings.RetryAttempts, false, int.MaxValue, 10);
                    })
                    .Logging(l => l.Log4Net())
                    .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())
                    .Events(e =>
                    {
                        e.BeforeMessageSent += (bus, headers, message, context) =>
                        {
                            // The value "-1" turns the expiry off. Any other value adds the
                            // time-to-be-received and express headers to every outgoing message.
                            if (RebusConfigSettings.TimeToBeReceived != "-1")
                            {
                                headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                headers.Add("rbs2-express", "rebus-express");
                            }
                        };
                    });

                // A blank or missing ALDEVIK_AzureServiceBusUrl selects the MSMQ branch.
                var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");

                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    configurer.Options(o =>
                    {
                        // Compression is on only for a case-insensitive "true", so "TRUE" enables
                        // it and "yes" or an empty value does not.
                        if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        }
                        
                        o.UseShortTopicNames();
                    }).Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock()).Start();
                }
                else
                {
                    // The MSMQ branch stores timeouts in memory.
                    configurer.Timeouts(x => x.StoreInMemory())
                        .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                        .Start();
                }

            }
            catch (Exception e)
            {
                // Any startup failure is logged and the process exits with a non-zero code, so the
                // exit code signals the error.
                _logger.Error("RebusInstaller.Install: " + e.Message, e);
                Environment.Exit(1);
            }
        }
    }

    /// <summary>
    /// Implementations in this assembly are registered by StartupInstaller and started by Main once
    /// the bus is running.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }

    public static void Main(string[] args)
    {
        
        try
        {
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            var container = new WindsorContainer();
            container.Install(Castle.Windsor.Installer.FromAssembly.This());
            var ibus = container.ResolveAll<IWantToRunAfterStartingTheBus>();
            foreach (var starter in ibus)
            {
                starter.Start();
            }
            // Blocks the main thread so the process, and with it the bus workers, keep running
            // until console input arrives.
            Console.Read();
        }
        catch (Exception ex)
        {
            // Startup failures outside RebusInstaller are logged and printed, and then Main
            // returns and the process ends.
            _logger.Error(ex);
            Console.WriteLine(ex);
        }
    }
}

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        // Replaces Rebus's topic naming for the Azure Service Bus transport.
        configurer.Decorate<Rebus.Topic.ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention : Rebus.Topic.ITopicNameConvention
    {
        /// <summary>
        /// Uses the simple type name without its namespace. For example, ConfigurationUpdated with
        /// ALDEVIK_EnvironmentId set to "7" gives "ConfigurationUpdated-7", while an empty id gives
        /// "ConfigurationUpdated".
        /// </summary>
        public string GetTopic(Type type)
        {
            var topicName = type.Name;
            var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(environmentId))
            {
                topicName = topicName + "-" + environmentId;
            }
            return topicName;
        }
    }
}
