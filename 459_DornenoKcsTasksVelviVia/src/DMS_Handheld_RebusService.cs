/*
 * Hosts a console service bus endpoint. Main puts environment values into the log4net context and
 * builds a Castle Windsor container from every installer in this assembly. It then starts each
 * registered startup component and waits on console input. RebusInstaller configures and starts
 * Rebus while the container is being installed: it uses Azure Service Bus when a connection string
 * variable is set and MSMQ otherwise. HandlerInstaller registers the message handlers that the bus
 * resolves through the container adapter. On the Azure path, ShortTopicNamesConvention names each
 * topic after a type's short name, with an optional environment suffix.
 */
using System;
using System.Reflection;
using Castle.Windsor;
using Castle.Windsor.Installer;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using log4net;
using Rebus.Activation;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
using Rebus.Routing;
using Rebus.Topic;
using Rebus.Transport;
using Rebus.Compression;
using Rebus.Logging;
using Rebus.Timeouts;

public class RebusHost
{
    private static readonly log4net.ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    /// <summary>
    /// Runs until input is read from the console. A failure in RebusInstaller ends the process
    /// directly, so this catch only sees errors from context setup, the other installers or the
    /// startup components.
    /// </summary>
    public static void Main(string[] args)
    {
        try
        {
            // Setting customerId in global context
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            // These properties must be set before any logging below, so that entries written
            // during installation already carry them.
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");



            // create a windsor container
           var container = new WindsorContainer().Install(FromAssembly.This());

            // tell all IWantToRunAfterStartingTheBus to start, so they can insert their own logic here...
            foreach (var guy in container.ResolveAll<IWantToRunAfterStartingTheBus>())
            {
                guy.Start();
            }
            // Blocks the main thread so the process stays alive while the bus workers handle
            // messages on their own threads. Reading input ends the wait and lets Main return.
            Console.Read();
        }
        catch (Exception ex)
        {
            _logger.Error(ex);
            Console.WriteLine(ex);
        }
    }

    // Installs all handlers that can be found in this assembly
    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // Registers every class in this assembly that implements IHandleMessages, under all
            // its interfaces, with a transient lifestyle. The Rebus container adapter therefore
            // gets a fresh handler, such as ConfigurationUpdateReceiver for ConfigurationUpdated,
            // on each resolve.
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<IHandleMessages>()
                .WithService.AllInterfaces()
                .LifestyleTransient()
            );
        }
    }

    // Marker interface to identify implementors
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }

    // Installs whatever is needed for this service to start properly
    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // No lifestyle is given, so Windsor's default singleton applies and ResolveAll in Main
            // returns one shared instance per implementing class.
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<IWantToRunAfterStartingTheBus>()
                .WithService.AllInterfaces()
            );
        }
    }

    public class RebusInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            try
            {
                // Runs before any RebusConfigSettings value below is read, including InputQueue,
                // which both transports use as the endpoint's queue name.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                var configuration = Configure.With(new CastleWindsorContainerAdapter(container))
                    .Options(o =>
                    {
                        // Worker count and maximum parallelism come from the same setting, so
                        // concurrent message handling is capped at the worker count.
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        o.SetMaxParallelism(RebusConfigSettings.Workers);
                        // A message that fails RetryAttempts deliveries is moved to the queue
                        // named error, and second-level retries are turned off.
                        o.RetryStrategy("error", RebusConfigSettings.RetryAttempts, false, int.MaxValue, 10);
                    })
                    .Logging(l => l.Log4Net())
                    .Serialization(sz => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(sz, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())
                    .Events(e => e.BeforeMessageSent += (bus, headers, message, context) =>
                    {
                        // The value -1 turns these headers off. Any other value is added to every
                        // outgoing message as its time to be received, together with the express
                        // header.
                        if (RebusConfigSettings.TimeToBeReceived != "-1")
                        {
                            headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                            headers.Add("rbs2-express", "rebus-express");
                        }
                    });

                var azureServiceBusUrl =
                    EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                // A non-blank connection string selects Azure Service Bus. An empty,
                // whitespace-only or unset value falls through to MSMQ.
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var enableCompression =
                        EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");

                    configuration.Options(o =>
                    {
                        // Compression is enabled only when the variable equals true, ignoring
                        // case: TRUE turns it on, while yes or 1 do not. Bodies larger than
                        // MessageCompressionSize bytes are then compressed.
                        if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        }

                        o.UseShortTopicNames();
                    })
                    .Transport(t =>
                        {
                            // Peek locks are renewed automatically, so a long-running handler
                            // keeps its message locked instead of having it delivered again
                            // mid-processing.
                            t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock();
                        })
                    .Start();
                }
                else
                {
                    // Deferred messages are kept in an in-memory timeout store, so any still
                    // pending are lost when the process stops.
                    configuration.Timeouts(x => x.StoreInMemory())
                    .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue)).Start();
                }
            }
            catch (Exception exc)
            {
                _logger.Error("RebusInstaller.Install: " + exc.Message, exc);
                // Exits with a non-zero code on failure, so a supervisor sees an abnormal shutdown.
                Environment.Exit(1);
            }
        }
    }
}

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        // Registers the convention with Rebus so that topic names for published and subscribed
        // event types come from GetTopic.
        configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention : ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            // The environment variable is read on every call. For example, ConfigurationUpdated
            // with environment id qa gives ConfigurationUpdated-qa, and plain ConfigurationUpdated
            // when the variable is empty. Types with the same short name in different namespaces
            // therefore share a topic.
            var typeName = type.Name;
            var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(environmentId))
            {
                typeName += "-" + environmentId;
            }
            return typeName;
        }
    }
}
