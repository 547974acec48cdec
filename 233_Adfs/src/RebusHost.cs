/*
 * Hosts the message endpoint as a console process. Main puts three environment values into
 * log4net's global context and builds a Windsor container from every installer in this assembly.
 * It then resolves and starts each IWantToRunAfterStartingTheBus and blocks on console input to
 * stay alive. The installers register handlers as transient, register startup hooks, and configure
 * and start the Rebus bus. The bus uses Azure Service Bus when a service bus URL is set and MSMQ
 * with in-memory timeouts otherwise; on the Azure path, topics are named by event type plus
 * environment id.
 */
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using log4net;
using Rebus.Bus;
using Rebus.CastleWindsor;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Events;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
using Rebus.Routing;
using Rebus.Timeouts;
using Rebus.Topic;
using Rebus.Transport;
using System;
using System.Reflection;

public class RebusHost
    {

        static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));



        public static void Main(string[] args)
        {
            try
            {
                //Set CustomerId, instanceId and environmentId to log4net.GlobalContext.Properties
                log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
                // These global properties let log4net layouts put the customer, instance and
                // environment on every log entry.
                log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
                log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");


                // Installing runs every IWindsorInstaller in the assembly, and RebusInstaller
                // starts the bus during that step, so the bus is running before any starter is
                // resolved below.
                var container =
                    new WindsorContainer()
                        .Install(Castle.Windsor.Installer.FromAssembly.This());

                // Starters are called one by one in resolve order; an exception from one skips the
                // rest and the Console.Read, so the process ends after logging.
                var starters = container.ResolveAll<IWantToRunAfterStartingTheBus>();

                foreach (var starter in starters)
                {
                    starter.Start();
                }

                // Blocks the main thread so the bus workers keep handling messages; any console
                // input lets Main return and the process end.
                Console.Read();
            }
            catch (Exception e)
            {

                _logger.Error(e);
                Console.WriteLine(e);
            }
        }

        public class HandlerInstaller : IWindsorInstaller
        {
            public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
            {
                // Registering under all interfaces lets Rebus resolve each handler by its
                // IHandleMessages<T>, and the transient lifestyle gives each message a fresh
                // instance.
                container.Register(
                    Classes.FromAssembly(Assembly.GetExecutingAssembly())
                        .BasedOn<Rebus.Handlers.IHandleMessages>()
                        .WithService.AllInterfaces()
                        .LifestyleTransient()
                );
            }
        }

        public class StartupInstaller : IWindsorInstaller
        {
            public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
            {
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
                    RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                    var activator = new CastleWindsorContainerAdapter(container);
                    var configurer = Configure.With(activator)
                        .Options(o =>
                        {
                            // Workers and parallelism use the same value, so at most that many
                            // messages are handled at once.
                            o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                            o.SetMaxParallelism(RebusConfigSettings.Workers);
                            // After RetryAttempts failed deliveries, a message is moved to the
                            // queue named error.
                            o.RetryStrategy("error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                        })
                        .Logging(l => l.Log4Net())
                        .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                        .Routing(r => r.TypeBasedRoutingFromAppConfig())
                        .Events(e => e.BeforeMessageSent += (bus, headers, message, context) =>
                        {
                            // The value "-1" turns these headers off; any other value is attached
                            // to every outgoing message as its time to be received, together with
                            // the express header.
                            if (RebusConfigSettings.TimeToBeReceived != "-1")
                            {
                                headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                headers.Add("rbs2-express", "rebus-express");
                            }
                        });
                    // A non-blank URL selects Azure Service Bus; otherwise the bus runs on MSMQ.
                    var serviceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                    if (!String.IsNullOrWhiteSpace(serviceBusUrl))
                    {

                        var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");

                        configurer.Options(o =>
                        {
                            // Compression is on only for the value "true" in any letter case, for
                            // example "True"; "1" or "yes" leaves it off. The size setting is the
                            // body-size threshold passed to Rebus.
                            if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                            }
                            // Swaps the default topic names for the short, environment-scoped
                            // names built below.
                            o.UseShortTopicNames();
                        })
                         .Transport(t => t.UseAzureServiceBus(serviceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
                         .Start();
                    }
                    else
                    {
                        // MSMQ has no native deferred delivery, so deferrals such as the handler's
                        // rescheduled request are held in memory and exist only while the process
                        // runs.
                        configurer.Timeouts(x => x.StoreInMemory()).Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue)).Start();
                    }
                }
                catch (Exception e)
                {

                    _logger.Error("RebusInstaller.Install: " + e.Message, e);
                    // Exits with code 1 on failure, so a supervisor sees a failed exit.
                    Environment.Exit(1);
                }
            }
        }

        /// <summary>
        /// Implemented by components that must run once the container is built and the bus is
        /// started; StartupInstaller registers them and Main calls Start on each.
        /// </summary>
        public interface IWantToRunAfterStartingTheBus
        {
            void Start();
        }
    }
public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    /// <summary>
    /// Replaces the registered ITopicNameConvention, so publish and subscribe use the names built
    /// below.
    /// </summary>
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention : ITopicNameConvention
    {
        public string GetTopic(Type eventType)
        {
            // Uses the type's short name without its namespace, plus "-" and the environment id
            // when one is set. ConfigurationUpdated in environment dev becomes topic
            // ConfigurationUpdated-dev, and stays ConfigurationUpdated without an id. Event types
            // that share a short name share a topic.
            var eventTypeName = eventType.Name;
            var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(environmentId))
            {
                eventTypeName = eventTypeName + "-" + environmentId;
            }
            return eventTypeName;
        }
    }
}
