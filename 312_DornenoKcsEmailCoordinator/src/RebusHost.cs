/*
 * Hosts a Rebus message endpoint as a console process wired through Castle Windsor. Main tags
 * log4net output with customer, instance and environment ids read from environment variables, then
 * installs every IWindsorInstaller in this assembly. Among them, RebusInstaller configures and
 * starts the bus during installation. Main then calls Start on each IWantToRunAfterStartingTheBus
 * and blocks on Console.Read. The transport is Azure Service Bus, with optional compression and
 * short topic names, when ALDEVIK_AzureServiceBusUrl is set; otherwise it is MSMQ, with in-memory
 * timeouts and stored subscriptions.
 */
using System;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using log4net;
using Rebus.Activation;
using Rebus.Bus;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.NHibernate;
using System.Reflection;
using Castle.Windsor.Installer;
using Rebus.Routing.TypeBased;
using Rebus.Compression;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.ITOps;
using Rebus.Timeouts;
using Rebus.Persistence.InMem;
using Rebus.Handlers.Reordering;
using RebusHost;
using Rebus.Retry.Simple;
using Rebus.Sagas;
using Rebus.Pipeline;
using Rebus.Messages;
using Rebus.Routing;
using Rebus.Subscriptions;
using Rebus.Transport;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Email.Coordinator
{
    public static class ShortAndReadableTopicsRebusConfigurationExtensions
    {
        /// <summary>
        /// Replaces the bus's topic naming convention with ShortTopicNamesConvention; only the
        /// Azure Service Bus branch below calls this.
        /// </summary>
        public static void UseShortTopicNames(this OptionsConfigurer configurer)
        {
            configurer.Register<Rebus.Topic.ITopicNameConvention>(c => new ShortTopicNamesConvention());
        }

        class ShortTopicNamesConvention : Rebus.Topic.ITopicNameConvention
        {
            /// <summary>
            /// The topic is the bare type name, with "-" and ALDEVIK_EnvironmentId appended when that
            /// is set. Two message types with the same name in different namespaces therefore share
            /// a topic.
            /// </summary>
            public string GetTopic(Type type)
            {
                var name = type.Name;
               
                var environmentId =
                    EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
                // A type named EmailArchived with environment id test gets the topic
                // EmailArchived-test; without the variable the topic is EmailArchived.
                if (!string.IsNullOrEmpty(environmentId)) { name = name + "-" + environmentId; }
                return name;
            }
        }
    }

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
                var container = new WindsorContainer().Install(FromAssembly.This());
                // These are resolved only after installation returns, so in a normal start the bus
                // is already running. If RebusInstaller fails, the process exits before reaching
                // this line.
                foreach (var starter in container.ResolveAll<IWantToRunAfterStartingTheBus>())
                    starter.Start();

                // Keeps the process, and with it the bus, alive until input arrives on standard
                // input, after which Main returns.
                Console.Read();
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                Console.WriteLine(exception);
            }
        }

        public class StartupInstaller : IWindsorInstaller
        {
            public void Install(IWindsorContainer container, IConfigurationStore store)
            {
                container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
                    .BasedOn<IWantToRunAfterStartingTheBus>()
                    .WithService.AllInterfaces());
            }
        }


        public class HandlerInstaller : IWindsorInstaller
        {
            public void Install(IWindsorContainer container, IConfigurationStore store)
            {
                // The transient lifestyle gives each resolve a new handler instance, so handler
                // fields are not shared between messages.
                container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
                    .BasedOn<IHandleMessages>()
                    .WithServiceAllInterfaces()
                    .LifestyleTransient());

                // Handlers from the assembly that holds AuthenticationHandler are registered too,
                // so they also run in this endpoint.
                var itopsHandler = typeof (AuthenticationHandler).Assembly;
                container.Register(Classes.FromAssembly(itopsHandler)
                    .BasedOn<IHandleMessages>()
                    .WithServiceAllInterfaces()
                    .LifestyleTransient());


            }
        }

        public class RebusInstaller : IWindsorInstaller
        {
            public void Install(IWindsorContainer container, IConfigurationStore store)
            {
                try
                {
                    // Called before any queue setting is read below.
                    RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                    // Routing comes from app config and sagas are stored in NDb. JSON
                    // serialization uses TypeNameHandling.All, which writes .NET type names into
                    // each message, so senders and receivers need the same message types
                    // available.
                    var configuredBus = Configure.With(new CastleWindsorContainerAdapter(container))
                       
                        .Options(o =>
                        {
                            // AuthenticationHandler runs before any other handler of the same
                            // message.
                            o.SpecifyOrderOfHandlers()
                                .First<AuthenticationHandler>();
                            // The worker count and the maximum parallelism are both set to the
                            // same Workers value.
                            o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                            o.SetMaxParallelism(RebusConfigSettings.Workers);
                            // After RetryAttempts failed deliveries, a message is moved to the
                            // queue named error; handlers that swallow their exceptions never send
                            // anything there.
                            o.RetryStrategy("error", RebusConfigSettings.RetryAttempts);

                        })

                        .Logging(l => l.Log4Net())

                        .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                        .Routing(r => r.TypeBasedRoutingFromAppConfig())
                        .Sagas(m => m.StoreInNDb())
                        .Events(e =>
                            e.BeforeMessageSent += (bus, headers, message, context) =>
                            {
                                // The string -1 turns this off. Any other value is added as the
                                // time-to-be-received header to every outgoing message, together
                                // with the express header.
                                if (RebusConfigSettings.TimeToBeReceived != "-1")
                                {
                                    headers.Add(Headers.TimeToBeReceived, RebusConfigSettings.TimeToBeReceived);
                                    headers.Add(Headers.Express, "rebus-express");
                                }
                             });

                    var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                    if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                    {
                        // Compression is enabled only when this variable equals true in any letter
                        // case, with MessageCompressionSize passed as the size argument.
                        var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                        configuredBus.Options(options =>
                        {
                            if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                options.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                            }
                            options.UseShortTopicNames(); // custom extension
                        })
                        .Transport(t =>
                        {
                            // AutomaticallyRenewPeekLock keeps the lock on a message alive while a
                            // handler runs, so long work does not release the message to another
                            // consumer.
                            t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue)
                            .AutomaticallyRenewPeekLock();
                        })
                        .Start();
                    }
                    else
                    {
                        // Timeouts kept in memory are lost whenever the process stops.
                        configuredBus.Timeouts(x => x.StoreInMemory())
                        .Transport(t => t.UseMsmq( RebusConfigSettings.InputQueue))
                        .Subscriptions(m => m.StoreInNDb())
                        .Start();
                    }
                }
                catch (Exception ex)
                {
                    // Any setup failure ends the process with exit code 1 and logs the exception.
                    _logger.Error("RebusInstaller.Install: " +ex.Message, ex);
                    Environment.Exit(1);
                }

            }
        }
    }
}

namespace RebusHost
{
    /// <summary>
    /// Components that need the running bus implement this, and Main calls Start once on each
    /// resolved implementation.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }
}
