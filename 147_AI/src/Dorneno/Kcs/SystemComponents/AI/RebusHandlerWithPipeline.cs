/*
 * Hosts the message handlers as a console process. Main adds environment-derived properties to the
 * log4net context, then builds a Windsor container by running the installers found in this
 * assembly. It then starts each registered IWantToRunAfterStartingTheBus and blocks on
 * Console.Read to keep the process alive while Rebus workers handle messages. The installers
 * register the handler classes from two assemblies and the startup classes. They also configure
 * and start the bus, using Azure Service Bus when a URL environment variable is set and MSMQ
 * otherwise.
 */
using System;
using Castle.MicroKernel.Registration;
using Castle.Windsor.Installer;

using log4net;

namespace Dorneno.Kcs.SystemComponents.AI
{
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Core.ITOps;
    using Rebus.Activation;
    using Rebus.Config;
    using Rebus.Serialization.Json;
    using Rebus.Msmq;
    using Rebus.Retry.Simple;
    using Rebus.Handlers.Reordering;
    using Rebus.Compression;
    using Rebus.Persistence.InMem;
    using System.Reflection;
    using Rebus.CastleWindsor;
    using Rebus.Bus;
    using Rebus.Handlers;
    using Castle.Windsor;
    using Dorneno.Kcs.Core.Messages;
    public class RebusHandlerWithPipeline
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHandlerWithPipeline));

        public static void Main(string[] args)
        {
            try
            {
                // These properties become available to log4net layouts. They are set before the
                // container is built, so log lines written by the installers carry them too.
                log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
                log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
                log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

                // RebusInstaller starts the bus during this call, so messages can be handled
                // before the startables below run.
                var container = new WindsorContainer().Install(FromAssembly.This());
                // StartupClass is resolved here and receives the IBus that the Rebus Windsor
                // adapter registers.
                foreach (var startable in container.ResolveAll<IWantToRunAfterStartingTheBus>())
                {
                    startable.Start();
                }
                // Blocks the main thread. A key press or the end of stdin lets Main return and the
                // process end.
                Console.Read();
            }
            catch (Exception ex)
            {
                // Failures in context setup, container build or the startables are logged and
                // printed, and then Main returns normally.
                _logger.Error(ex);
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Contract for code that must run once, after the container is built and the bus is
        /// started. StartupInstaller registers its implementations.
        /// </summary>
        public interface IWantToRunAfterStartingTheBus
        {
            void Start();
        }

        public class HandlerInstaller : IWindsorInstaller
        {
            public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
            {
                // The assembly that defines AuthenticationHandler is scanned as well as this one,
                // so its handlers also take part in the pipeline.
                var handlers = typeof(AuthenticationHandler).Assembly;
                // Handlers are transient, so each resolve gives a new instance. Instance fields
                // such as SummarizeDocumentHandler's token do not survive between messages, which
                // is why it also uses HttpRuntime.Cache.
                container.Register(
                    Classes.FromAssembly(Assembly.GetExecutingAssembly())
                        .BasedOn<IHandleMessages>().WithService.AllInterfaces().LifestyleTransient());
                container.Register(
                    Classes.FromAssembly(handlers)
                        .BasedOn<IHandleMessages>().WithService.AllInterfaces().LifestyleTransient());
            }
        }

        public class StartupInstaller : IWindsorInstaller
        {
            public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
            {
                // No lifestyle is given here, so Windsor's default singleton lifestyle applies.
                container.Register(
                    Classes.FromAssembly(Assembly.GetExecutingAssembly())
                        .BasedOn<IWantToRunAfterStartingTheBus>().WithService.AllInterfaces());
            }
        }

        public class RebusInstaller : IWindsorInstaller
        {
            public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
            {
                try
                {
                    // The queue name is rewritten with the environment id before InputQueue is
                    // read below, so both transports use the adjusted name.
                    Configuration.RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                    // TypeNameHandling.All embeds .NET type names in the JSON, so senders and
                    // receivers must share the same message types.
                    var muw = Configure.With(new CastleWindsorContainerAdapter(container))
                        .Options(o =>
                        {
                            // AuthenticationHandler runs before every other handler of a message.
                            o.SpecifyOrderOfHandlers()
                                .First<AuthenticationHandler>();

                            o.SetNumberOfWorkers(Configuration.RebusConfigSettings.Workers);
                            // A message that still fails after RetryAttempts deliveries is moved
                            // to the "error" queue.
                            o.RetryStrategy("error", Configuration.RebusConfigSettings.RetryAttempts);
                        })
                        .Logging(l => l.Log4Net())
                        .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                        .Routing(r => r.TypeBasedRoutingFromAppConfig())
                        .Events(e =>
                        {
                            e.BeforeMessageSent += (bus, headers, message, context) =>
                            {
                                // "-1" means no time limit. Any other value adds the
                                // time-to-be-received and express headers; Dictionary.Add throws
                                // if either header is already set.
                                if (Configuration.RebusConfigSettings.TimeToBeReceived != "-1")
                                {
                                    headers.Add("rbs2-time-to-be-received", Configuration.RebusConfigSettings.TimeToBeReceived);
                                    headers.Add("rbs2-express", "rebus-express");
                                }
                            };
                        });

                    // A non-blank URL selects Azure Service Bus; otherwise the MSMQ branch is
                    // used.
                    string url = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                    if (!string.IsNullOrWhiteSpace(url))
                    {
                        string enableMessageCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                        // Compression is turned on only when the variable equals "true", in any
                        // case, and MessageCompressionSize is the body size threshold.
                        // AutomaticallyRenewPeekLock keeps long handlers from losing their message
                        // lock.
                        muw.Options(o =>
                        {
                            if (!string.IsNullOrEmpty(enableMessageCompression) && enableMessageCompression.Equals("true", StringComparison.OrdinalIgnoreCase))
                            {
                                o.EnableCompression(Configuration.RebusConfigSettings.MessageCompressionSize);
                            }
                            // Topics are named after the message type's Name plus "-" and the
                            // environment id, for example ConfigurationUpdated with environment id
                            // 42 gives "ConfigurationUpdated-42".
                            o.UseShortTopicNames();
                        })
                        .Transport(t => t.UseAzureServiceBus(url, Configuration.RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
                        .Start();
                    }
                    else
                    {
                        // Timeouts are kept in memory, so deferred messages are lost when the
                        // process stops.
                        muw.Timeouts(x => x.StoreInMemory())
                        .Transport(t => t.UseMsmq(Configuration.RebusConfigSettings.InputQueue))
                        .Start();
                    }
                }
                catch (Exception ex)
                {
                    // Exiting here also means Main never reaches the startables.
                    _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                    // Any startup failure ends the process with exit code 1.
                    Environment.Exit(1);
                }
            }
        }
    }
}
