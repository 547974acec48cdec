/*
 * Console entry point that hosts this service's Rebus bus inside a Castle Windsor container. Main
 * tags log4net's global context with customer, instance and environment ids read from environment
 * variables, then runs the installers found in this assembly. RebusInstaller configures and starts
 * the bus, HandlerInstaller registers message handlers, and StartupInstaller registers
 * IWantToRunAfterStartingTheBus components. Main then starts each of those components and blocks
 * on console input so the process keeps receiving messages. The transport is Azure Service Bus
 * when its connection variable is set, and MSMQ otherwise.
 */
using System;
using System.Linq;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Rebus.Bus;
using Rebus.Config;
using log4net;
using Dorneno.Kcs.Core.ITOps;
using Rebus.Handlers.Reordering;
using Rebus.Retry.Simple;
using System.Security.Authentication;
using Castle.Windsor;
using Castle.MicroKernel.Registration;
using Castle.Windsor.Installer;
using Castle.MicroKernel.SubSystems.Configuration;
using Rebus.Compression;
using Dorneno.Kcs.Core.Dtos;
using Rebus.Routing;
using Rebus.NHibernate;
using Rebus.Persistence.InMem;
using Rebus.Serialization.Json;

namespace Dorneno.Kcs.Documents.StUF
{
    public class RebusHost
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

        /// <summary>
        /// Components that must start after installation implement this. StartupInstaller registers
        /// them, and Main calls Start on each once the bus has been started.
        /// </summary>
        public interface IWantToRunAfterStartingTheBus
        {
            void Start();
        }

        public static void Main(string[] args)
        {
            try
            {
                // Set CustomerId in log4net Global context
                log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
                log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
                log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

                var windsorContainer = new WindsorContainer();
                windsorContainer.Install(Castle.Windsor.Installer.FromAssembly.This());


                // ResolveAll returns an empty array when no starters are registered, and the loop
                // is then skipped.
                var anythingToRunAfterBusHasStarted = windsorContainer.ResolveAll<IWantToRunAfterStartingTheBus>();

                foreach (var thingToRunAfterBusHasStarted in anythingToRunAfterBusHasStarted)
                    thingToRunAfterBusHasStarted.Start();

                // The bus works on its own worker threads. Console.Read only keeps Main from
                // returning until a character is read.
                Console.Read();

            }
            catch (Exception ex)
            {
                // Failures from the installers or the starters are written to the log and the
                // console, and then Main returns.
                _logger.Error(ex);
                Console.WriteLine(ex);
            }
        }

        public class HandlerInstaller : IWindsorInstaller
        {
            public void Install(IWindsorContainer container, IConfigurationStore store)
            {
                // WithServiceAllInterfaces registers each handler under every interface it
                // implements, so Rebus can resolve it by IHandleMessages of a message type.
                // Transient lifestyle gives a fresh instance on each resolution.
                container.Register(
                    Classes.FromAssembly(System.Reflection.Assembly.GetExecutingAssembly())
                           .BasedOn<Rebus.Handlers.IHandleMessages>()
                           .WithServiceAllInterfaces()
                           .LifestyleTransient());

                // Handlers from the assembly that defines AuthenticationHandler are registered as
                // well, which the handler ordering below depends on.
                var dllWithHandlers = typeof(AuthenticationHandler).Assembly;
                container.Register(Classes.FromAssembly(dllWithHandlers)
                           .BasedOn<Rebus.Handlers.IHandleMessages>()
                           .WithServiceAllInterfaces()
                           .LifestyleTransient());
            }
        }

        public class StartupInstaller : IWindsorInstaller
        {
            public void Install(IWindsorContainer container, IConfigurationStore store)
            {
                // No lifestyle is given, so Windsor's default singleton lifestyle applies to these
                // starters.
                container.Register(
                    Classes.FromAssembly(System.Reflection.Assembly.GetExecutingAssembly())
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
                    // This runs ahead of every read of RebusConfigSettings in this method.
                    Configuration.RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                    var configure = Configure
                        .With(new CastleWindsorContainerAdapter(container))
                        .Options(o =>
                        {
                            // AuthenticationHandler runs before any other handler of the same
                            // message.
                            o.SpecifyOrderOfHandlers()
                                    .First<AuthenticationHandler>();
                            o.SetNumberOfWorkers(Configuration.RebusConfigSettings.Workers);
                            // With workers and max parallelism both set to Workers, at most that
                            // many messages are processed at once.
                            o.SetMaxParallelism(Configuration.RebusConfigSettings.Workers);
                            // After RetryAttempts failed deliveries, a message is moved to the
                            // "error" queue.
                            o.RetryStrategy(errorQueueName: "error", maxDeliveryAttempts: Configuration.RebusConfigSettings.RetryAttempts); // errors go there;
                        })
                        .Logging(l => l.Log4Net())
                        .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                        .Routing(r => r.TypeBasedRoutingFromAppConfig())
                        .Sagas(m => m.StoreInNDb())
                        .Events(e =>
                        {
                            e.BeforeMessageSent += (bus, headers, message, context) =>
                            {
                                // Unless TimeToBeReceived is "-1", every outgoing message gets
                                // that expiry header and is marked express.
                                if (Configuration.RebusConfigSettings.TimeToBeReceived != "-1")
                                {
                                    headers.Add("rbs2-time-to-be-received", Configuration.RebusConfigSettings.TimeToBeReceived);
                                    headers.Add("rbs2-express", "rebus-express");
                                }
                            };
                        });

                    // Check if use Azure ServiceBus
                    string azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                    // Any non-blank value selects Azure Service Bus. A blank or missing value
                    // falls through to MSMQ.
                    if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                    {
                        var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                        configure.Options(o =>
                            {
                                // Compression is enabled only when the variable equals "true",
                                // ignoring case, with MessageCompressionSize as the body size
                                // threshold.
                                if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    o.EnableCompression(Configuration.RebusConfigSettings.MessageCompressionSize);
                                }
                                o.UseShortTopicNames();
                            })
                        .Transport(t =>
                        {
                            // AutomaticallyRenewPeekLock keeps renewing the message lock while a
                            // handler runs, so a long handler does not lose the message to another
                            // receiver.
                            t.UseAzureServiceBus(azureServiceBusUrl, Configuration.RebusConfigSettings.InputQueue)
                             .AutomaticallyRenewPeekLock();
                        })
                        .Start();
                    }
                    else // Use MSMQ 
                    {
                        // MSMQ has no native timeouts or publish/subscribe, so timeouts are held
                        // in memory and are lost on restart, while subscriptions are kept through
                        // StoreInNDb.
                        configure
                            .Timeouts(x => x.StoreInMemory())
                                .Transport(t => t.UseMsmq(Configuration.RebusConfigSettings.InputQueue))
                                .Subscriptions(m => m.StoreInNDb())
                                .Start();
                    }
                }
                catch (Exception ex)
                {
                    // Environment.Exit ends the process at once, so Main's catch block never sees
                    // this failure.
                    _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                    // Exit code 1 is returned because startup failed.
                    Environment.Exit(1);
                }
            }
        }
    }
}
