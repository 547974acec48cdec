/*
 * Hosts the message handlers. Main copies three environment variables into log4net's global
 * context, then builds a Windsor container and runs every installer in this assembly. Those
 * installers register the handlers, register the startup components, and configure and start the
 * Rebus bus. Components implementing IWantToRunAfterStartingTheBus are then started, and the
 * process waits on console input. The transport is Azure Service Bus when its URL variable is set,
 * otherwise MSMQ with in-memory timeouts.
 */
using Castle.Windsor;
using Castle.Windsor.Installer;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using log4net;
using Rebus.Handlers;
using Rebus.Config;
using Rebus.Persistence.InMem;
using Rebus.Routing.TypeBased;
using System;
using System.Reflection;
using Rebus.CastleWindsor;
using Rebus.Retry.Simple;
using Rebus.Compression;
using Rebus.Routing;
using Rebus.Topic;
using Rebus.Transport;
using Rebus.Subscriptions;
using Rebus.Serialization.Json;

public class RebusHost
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    public static void Main(string[] args)
    {
        try
        {
            // These are set before the container is built, so log entries written during startup
            // can already carry them.
            GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            WindsorContainer container = new WindsorContainer();

            IWindsorInstaller[] installer =
            {
                FromAssembly.This()
            };
            container.Install(installer);

            // RebusInstaller starts the bus inside Install, so by the time this loop runs the bus
            // has already been started.
            foreach (var component in container.ResolveAll<IWantToRunAfterStartingTheBus>())
            {
                component.Start();
            }

            // Blocks the main thread until a character is read or input ends; Main then returns.
            Console.Read();
        }
        catch (Exception ex)
        {
            // Failures inside RebusInstaller never reach here, because that installer exits the
            // process with code 1 itself.
            _logger.Error(ex);
            Console.WriteLine(ex);
        }
    }

    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }

    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // Each concrete handler class in this assembly is registered under all its interfaces
            // as transient, so every resolve creates a new instance with its own injected bus.
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<IHandleMessages>()
                .WithService.AllInterfaces()
                .LifestyleTransient());
        }
    }

    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // No lifestyle is given, so Windsor's default singleton applies and each startup
            // component is created once.
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<IWantToRunAfterStartingTheBus>()
                .WithService.AllInterfaces());
        }
    }

    public class RebusInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            try
            {
                // Update the queue name with environment id
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                // The adapter lets Rebus resolve handlers from this container and registers the
                // bus in it, which is how CreateOrganizationHandler receives its IBus.
                var configurer = Configure.With(new CastleWindsorContainerAdapter(container))
                    .Options(o =>
                    {
                        // Workers and maximum parallelism share one setting, so concurrent
                        // handling is capped at the worker count.
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        o.SetMaxParallelism(RebusConfigSettings.Workers);
                        o.RetryStrategy(maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                    })
                    .Logging(l => l.Log4Net())
                    .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())
                    .Events(e =>
                    {
                        e.BeforeMessageSent +=
                            (bus, headers, message, context) =>
                            {
                                // A setting of '-1' turns this off; any other value is added to
                                // every outgoing message together with the express header.
                                if (RebusConfigSettings.TimeToBeReceived != "-1")
                                {
                                    headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                    headers.Add("rbs2-express", "rebus-express");
                                }
                            };
                    });

                string azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    string enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");

                    configurer.Options(o =>
                    {
                        // Compression is enabled only when the variable equals 'true', ignoring
                        // case.
                        if (!string.IsNullOrEmpty(enableCompression) && String.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        }

                        // Registers the topic name convention defined at the end of this file.
                        o.UseShortTopicNames();
                    })
                    .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue)
                    .AutomaticallyRenewPeekLock())
                    .Start();
                }
                else
                {
                    configurer.Timeouts(x => x.StoreInMemory())
                    .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                    .Start();
                }
            }
            catch (Exception ex)
            {
                _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                // The process exits with code 1 on failure, so a supervisor watching the exit
                // code can tell a failed start from a normal stop.
                Environment.Exit(1);

            }
        }
    }
}

#region Class ShortAndReadableTopicsRebusConfigurationExtensions
/// <summary>
/// Configuration extensions for Rebus to ensure short and readable topics
/// </summary>
public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    /// <summary>
    /// Uses the short type name as topic name, suffixed with the environment id when one is set.
    /// </summary>
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention : ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            // Only the short type name is used, so ConfigurationUpdated with environment id 'test'
            // gives 'ConfigurationUpdated-test', and same-named types in different namespaces
            // share a topic.
            var name = type.Name;

            string environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if(!string.IsNullOrEmpty(environmentId))
            {
                name = $"{name}-{environmentId}";
            }

            return name;
        }
    }
}
#endregion
