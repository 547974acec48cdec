/*
 * Hosts the prefill message handlers in a console process. Main tags log4net with customer,
 * instance and environment ids and lets a Windsor container run this assembly's installers. It
 * then calls Start on every registered IWantToRunAfterStartingTheBus and blocks on console input.
 * RebusInstaller configures and starts the Rebus bus during that install step, using Azure Service
 * Bus when an Azure URL variable is set and MSMQ otherwise.
 */
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Rebus.Bus;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Injection;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
using Rebus.Routing;
using Rebus.Topic;
using Rebus.Transport;
using Rebus.Serialization.Json;
using System;
using System.Reflection;

public class RebusHost
{
    private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(RebusHost));

    public static void Main(string[] args)
    {
        try
        {
            // Set before any logging happens, so these properties are available to every later log
            // entry.
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            // Installing runs the IWindsorInstaller types in this assembly. RebusInstaller starts
            // the bus inside this call, so handlers may receive messages before the bootstrappers
            // below run.
            var container = new WindsorContainer().Install(Castle.Windsor.Installer.FromAssembly.This());
            var bootstrappers = container.ResolveAll<IWantToRunAfterStartingTheBus>();
            foreach (var bootstrapper in bootstrappers)
            {
                bootstrapper.Start();
            }

            // Pause execution until the user presses enter.
            Console.Read();
        }
        catch (Exception error)
        {

            _logger.Error(error);
            Console.WriteLine(error);
        }
    }

    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // The transient lifestyle gives each resolution a new handler instance. AllInterfaces
            // lets Rebus resolve a handler by its IHandleMessages<T> interface.
            container.Register(
                Classes.FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<IHandleMessages>()
                .WithService.AllInterfaces()
                .LifestyleTransient());
        }
    }

    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            container.Register(
                Classes.FromAssembly(Assembly.GetExecutingAssembly())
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
                // Called first, so the queue settings read below come after this update.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                var bus = Configure.With(new CastleWindsorContainerAdapter(container))
                        .Options(o =>
                        {
                            // Workers sets both the worker count and the parallelism cap, so each
                            // worker handles one message at a time.
                            o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                            o.SetMaxParallelism(RebusConfigSettings.Workers);
                            // A message that fails RetryAttempts deliveries is moved to the queue
                            // named "error".
                            o.RetryStrategy(errorQueueName: "error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                        })
                        .Logging(l => l.Log4Net())
                        .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                        .Routing(r => r.TypeBasedRoutingFromAppConfig())
                        .Events(e =>
                        {
                            e.BeforeMessageSent += (sendingBus, headers, message, context) =>
                            {
                                // "-1" turns these headers off. Any other value is sent as the
                                // time-to-be-received header and also marks the message express.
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

                    bus.Options(o =>
                    {
                        // Compression is enabled only when the variable equals "true", ignoring
                        // case, with MessageCompressionSize as the size threshold.
                        if (!string.IsNullOrEmpty(enableCompression)
                            && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        }
                        o.UseShortTopicNames();
                    })
                    .Transport(t =>
                    {
                        t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue)
                         .AutomaticallyRenewPeekLock();
                    })
                    .Start();
                }
                else
                {
                    // Timeouts are held in process memory and do not survive a restart.
                    bus.Timeouts(x => x.StoreInMemory())
                        .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                        .Start();
                }
            }
            catch (Exception e)
            {
                _logger.Error("RebusInstaller.Install: " + e.Message, e);
                // Exits with code 1 so the process does not continue without a bus.
                Environment.Exit(1);
            }
        }
    }

    /// <summary>
    /// Implemented by startup classes that StartupInstaller registers and that Main starts after
    /// the container is built.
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
        // Replaces Rebus's topic naming convention. It is called from the Azure branch of
        // RebusInstaller.
        configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention : ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            // Uses the short type name. For ConfigurationUpdated with environment id 7 the topic
            // is "ConfigurationUpdated-7", and without an id it is just the type name. Same-named
            // types in different namespaces therefore share a topic.
            var typeName = type.Name;

            var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            if (!String.IsNullOrEmpty(environmentId))
            {
                typeName = typeName + "-" + environmentId;
            }

            return typeName;
        }
    }
}
