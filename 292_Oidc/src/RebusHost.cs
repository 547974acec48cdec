/*
 * Hosts the handlers in a console process. Main tags the log4net context with environment ids,
 * then builds a Windsor container and installs every installer in the assembly. RebusInstaller
 * configures and starts the bus during that install, so the startup tasks resolved afterwards run
 * against a started bus. The transport is Azure Service Bus when its URL variable is set, and MSMQ
 * with in-memory timeouts otherwise. Console.Read keeps the process alive until input arrives.
 */
using System;
using Castle.MicroKernel;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration;
using log4net;
using Rebus.Activation;
using Rebus.Bus;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
using Rebus.Routing;
using Rebus.Transport;
using Rebus.Timeouts;
using Rebus.Topic;
using System.Reflection;

public class RebusHost
{
    public static void Main(string[] args)
    {
        try
        {
            // These values become log4net global properties, usable in layouts as
            // %property{CustomerId} and the like.
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            var container = new WindsorContainer();
            container.Install(Castle.Windsor.Installer.FromAssembly.This());

            var startupTasks = container.ResolveAll<IWantToRunAfterStartingTheBus>();
            foreach (var task in startupTasks)
            {
                task.Start();
            }
            // Blocks the main thread; the host stops once a character is read or input is closed.
            Console.Read();
        }
        catch (Exception ex)
        {
            _logger.Error(ex);
            Console.WriteLine(ex);
        }
    }

    static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    /// <summary>
    /// StartupClass implements this nested interface to run code once the bus is up.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }

    public class HandlerInstaller : Castle.MicroKernel.Registration.IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // Handlers are transient, so each resolution yields a new instance and handler fields
            // are not shared between messages.
            container.Register(
                Castle.MicroKernel.Registration.Classes
                    .FromAssembly(Assembly.GetExecutingAssembly()).BasedOn<IHandleMessages>()
                    .WithService.AllInterfaces()
                    .LifestyleTransient()
            );
        }
    }

    public class StartupInstaller : Castle.MicroKernel.Registration.IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            container.Register
            (
                Castle.MicroKernel.Registration.Classes
                .FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<IWantToRunAfterStartingTheBus>().WithService.AllInterfaces()
            );
        }
    }

    public class RebusInstaller : Castle.MicroKernel.Registration.IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            try
            {
                // Runs before any RebusConfigSettings value, such as InputQueue, is read.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                var config = Configure
                    .With(new CastleWindsorContainerAdapter(container))
                    .Options(o =>
                    {
                        // Workers and maximum parallelism use the same value.
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        o.SetMaxParallelism(RebusConfigSettings.Workers);
                        // A message that still fails after RetryAttempts deliveries is moved to
                        // the "error" queue.
                        o.RetryStrategy("error", RebusConfigSettings.RetryAttempts);
                    })
                    .Logging(l => l.Log4Net())
                    .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())
                    .Events(e =>
                    {
                        // The value "-1" turns message expiry off; any other value is sent as the
                        // time-to-be-received header and also marks the message as express.
                        e.BeforeMessageSent += (bus, headers, message, context) =>
                        {
                            //if time to be received is not set \ enabled cancel the message expiration property
                            if (RebusConfigSettings.TimeToBeReceived != "-1")
                            {
                                headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                headers.Add("rbs2-express", "rebus-express");
                            }
                        };
                    });

                var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    config
                        .Options(o =>
                        {
                            // Compression is enabled only when the variable equals "true" in any
                            // letter case, and it applies from MessageCompressionSize upward.
                            if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                            }
                            o.UseShortTopicNames();
                        })
                        .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
                        .Start();
                }
                else
                {
                    // Timeouts are stored in memory, so deferred messages are lost when the
                    // process stops.
                    config
                    .Timeouts(x => x.StoreInMemory())
                    .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                    .Start();
                }
            }
            catch (Exception ex)
            {
                _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                // Any configuration or start failure ends the process with exit code 1, so the
                // host never runs without a bus.
                Environment.Exit(1);
            }
        }
    }
}

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        configurer.Register<ITopicNameConvention>(_ => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention : ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            // The topic is the type's simple name, e.g. AuthenticationRequest with environment id
            // "42" becomes "AuthenticationRequest-42"; two types with the same name share a topic.
            var topic = type.Name;

            var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(environmentId))
            {
                topic += "-" + environmentId;
            }

            return topic;
        }
    }
}
