/*
 * Hosts the service as a console process. Main copies three environment variables into log4net
 * global properties and builds a Windsor container from the installers in this assembly. It then
 * calls Start on every IWantToRunAfterStartingTheBus component and blocks on console input.
 * Installing the container runs RebusInstaller, which configures and starts the Rebus bus. It uses
 * Azure Service Bus when a service bus URL variable is set, otherwise MSMQ with in-memory
 * timeouts. HandlerInstaller registers the message handlers, and StartupInstaller registers the
 * startup components.
 */
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Log4Net;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
using System;
using System.Reflection;

namespace Dorneno.Kcs.Users.CloudSync
{
    public class RebusHost
    {
        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(RebusHost));

        public static void Main(string[] args)
        {
            try
            {
                // log4net global properties apply to every logger in the process, so layouts can
                // print these ids on each line.
                log4net.GlobalContext.Properties["CustomerId"] =
                    EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
                log4net.GlobalContext.Properties["InstanceId"] =
                    EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
                log4net.GlobalContext.Properties["EnvironmentId"] =
                    EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

                // FromAssembly.This() runs every IWindsorInstaller in this assembly, including the
                // three nested below, so the bus is started inside this call.
                var container = new WindsorContainer().Install(Castle.Windsor.Installer.FromAssembly.This());

                // When no component implements the interface, the list is empty and nothing is
                // started.
                var componentsToRunAfterBusStart = container.ResolveAll<IWantToRunAfterStartingTheBus>();

                foreach (var componentToRunAfterBusStart in componentsToRunAfterBusStart)
                {
                    componentToRunAfterBusStart.Start();
                }

                // Keeps the process alive until a character is read or input ends. Main then
                // returns.
                Console.Read();
            }
            catch (Exception exc)
            {
                // Errors from container setup or from any Start call end up here. RebusInstaller
                // handles its own failures by exiting the process instead.
                _logger.Error(exc);
                Console.WriteLine(exc);
            }
        }

        /// <summary>
        /// Registers every class in this assembly that implements IHandleMessages under all its
        /// interfaces. The transient lifestyle gives a new instance on each resolve.
        /// </summary>
        public class HandlerInstaller : IWindsorInstaller
        {
            public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
            {
                container.Register(Classes
                    .FromAssembly(Assembly.GetExecutingAssembly())
                    .BasedOn<Rebus.Handlers.IHandleMessages>()
                    .WithService.AllInterfaces()
                    .LifestyleTransient()
                    );
            }
        }

        /// <summary>
        /// No lifestyle is set, so Windsor's default singleton applies and each startup component
        /// exists once per container.
        /// </summary>
        public class StartupInstaller : IWindsorInstaller
        {
            public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
            {
                container.Register(Classes
                    .FromAssembly(Assembly.GetExecutingAssembly())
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
                    // Runs before any RebusConfigSettings value is read below.
                    RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                    // Options, logging, serialization, routing and the send hook are shared by
                    // both transports. JSON uses TypeNameHandling.All, which writes .NET type
                    // names into each message, so sender and receiver need the same types. Routing
                    // is taken from the app config file.
                    var configurer = Rebus.Config.Configure
                          .With(new CastleWindsorContainerAdapter(container))
                          .Options(o =>
                          {
                              // Parallelism equals the worker count, so at most that many messages
                              // are handled at once.
                              o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                              o.SetMaxParallelism(RebusConfigSettings.Workers);
                              // A message that still fails after RetryAttempts deliveries is moved
                              // to the "error" queue.
                              o.RetryStrategy(errorQueueName: "error",
                                  maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                          })
                          .Logging(l => l.Log4Net())
                          .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                          .Routing(r => r.TypeBasedRoutingFromAppConfig())
                          .Events(e =>
                          {
                              // Runs for every outgoing message. A TimeToBeReceived of "-1" turns
                              // both headers off.
                              e.BeforeMessageSent += (bus, headers, message, context) =>
                              {
                                  //time-to-be-received to avoid messages being stuck in error queue when messages are old/obsolete and clean the queue
                                  if (RebusConfigSettings.TimeToBeReceived != "-1")
                                  {
                                      headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                      // Rebus treats express messages as non-durable.
                                      headers.Add("rbs2-express", "rebus-express");
                                  }
                              };
                          });

                    var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                    // Whether this variable is set decides the transport. An empty or whitespace
                    // value selects MSMQ.
                    if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                    {
                        var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                        configurer.Options(o =>
                        {
                            // Only the text "true" in any letter case turns compression on. "1" or
                            // "yes" leave it off.
                            if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                // MessageCompressionSize is the body size threshold above which
                                // Rebus compresses messages.
                                o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                            }
                            // The short topic naming convention is registered only on the Azure
                            // path.
                            o.UseShortTopicNames();
                        })
                          .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
                          .Start();
                    }
                    else
                    {
                        // In-memory timeout storage does not survive a process restart, so
                        // messages deferred on the MSMQ path are lost when the process stops.
                        configurer.Timeouts(x => x.StoreInMemory())
                          .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                          .Start();
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                    // A failed bus setup ends the process with exit code 1, so the failure is
                    // visible in the exit code as well as the log.
                    System.Environment.Exit(1);
                }
            }
        }

        /// <summary>
        /// Implementations are resolved and started by Main after the container install, which
        /// starts the bus, has completed.
        /// </summary>
        public interface IWantToRunAfterStartingTheBus
        {
            void Start();
        }

    }
}
