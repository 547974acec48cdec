/*
 * Hosts the bus as a console process. Main tags log4net output with customer, instance and
 * environment ids read from environment variables, builds a Windsor container and runs the
 * installers in this assembly. It then calls Start on each registered startup service and blocks
 * on Console.Read. HandlerInstaller registers message handlers, StartupInstaller registers startup
 * services, and RebusInstaller configures and starts the bus, choosing Azure Service Bus when its
 * URL variable is set and MSMQ otherwise; the topic-name extension at the end applies only to the
 * Azure path.
 */
using System;
using System.Reflection;
using Castle.Core;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using log4net;
using Rebus.Activation;
using Rebus.Bus;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Handlers.Reordering;
using Rebus.Messages;
using Rebus.Topic;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Dorneno.Kcs.Configuration;
using Rebus.Compression;
using Rebus.Retry.Simple;
using Rebus.Timeouts;

using Rebus.Persistence.InMem;
using Rebus.Routing;
using Rebus.Transport;
using Rebus.CastleWindsor;
using Rebus.Log4Net;
using Rebus.XmlConfig;
using Rebus.Events;
using Rebus.Msmq;
using Rebus.AzureServiceBus;
using Rebus.Serialization.Json;

    public class RebusHost
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof (RebusHost));

        public static void Main(string[] args)
        {
            try
            {

                log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
                log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
                log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");


                var container = new WindsorContainer();
                container.Install(Castle.Windsor.Installer.FromAssembly.This());
                // Startup services are resolved only after the installers, including the one that
                // starts the bus, have run.
                var startupServices = container.ResolveAll<IWantToRunAfterStartingTheBus>();

                foreach (var startupService in startupServices)
                {
                    startupService.Start();
                }

                // Console.Read keeps the process, and with it the bus workers, alive until input
                // arrives.
                Console.Read();
            }
            catch (Exception ex)
            {
                // A setup failure is logged and printed, and then Main returns.
                _logger.Error(ex);
                Console.WriteLine(ex);
            }
        }

        public class HandlerInstaller : IWindsorInstaller
        {
            public void Install(IWindsorContainer container, IConfigurationStore store)
            {
                // Handlers are registered as transient, so the container builds a new instance
                // whenever one is resolved.
                container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
                    .BasedOn<IHandleMessages>()
                    .WithService.AllInterfaces().LifestyleTransient());
                // With the handlers of the assembly holding AuthenticationHandler, which runs first.
                container.Register(Classes.FromAssembly(typeof(Dorneno.Kcs.Core.ITOps.AuthenticationHandler).Assembly)
                    .BasedOn<IHandleMessages>()
                    .WithService.AllInterfaces().LifestyleTransient());
            }
        }

        public class StartupInstaller : IWindsorInstaller
        {
            public void Install(IWindsorContainer container, IConfigurationStore store)
            {
                container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
                    .BasedOn<IWantToRunAfterStartingTheBus>().WithService.AllInterfaces()
                    );
            }
        }

        public class RebusInstaller : IWindsorInstaller
        {
            public void Install(IWindsorContainer container, IConfigurationStore store)
            {
			    try
				{
					// Runs before InputQueue is read by either transport branch below.
					RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                
					 var configuration = Configure.With(new CastleWindsorContainerAdapter(container))
						.Options(o => 
						{
							// AuthenticationHandler runs first among the handlers of each message.
							// Workers and parallelism share one setting, and a message that fails
							// the configured number of attempts goes to the error queue, with no
							// second-level retries.
							o.SpecifyOrderOfHandlers().First<Dorneno.Kcs.Core.ITOps.AuthenticationHandler>();
							o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                            o.SetMaxParallelism(RebusConfigSettings.Workers);
                            o.RetryStrategy("error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts, secondLevelRetriesEnabled: false);
						}
						)
						.Logging(l => l.Log4Net())
						.Serialization(s => s.UseNewtonsoftJson(new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
						.Routing(r => r.TypeBasedRoutingFromAppConfig())
						.Events(e =>
						{
								// Every outgoing message gets a time-to-be-received header and the
								// express header, unless the setting is the string "-1".
								e.BeforeMessageSent += (bus, headers, message, context) =>
								{

									if (RebusConfigSettings.TimeToBeReceived != "-1")
									{
										headers.Add(Headers.TimeToBeReceived, RebusConfigSettings.TimeToBeReceived);
										headers.Add(Headers.Express, "rebus-express");
									}
								};
						});

					var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");

					// A non-blank Azure Service Bus URL selects that transport; a missing or blank
					// one falls back to MSMQ.
					if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
					{
					    var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                        configuration.Options(o =>
                        {
                            // Compression is turned on only when the variable equals "true",
                            // ignoring case, using the configured compression size.
                            if (!string.IsNullOrEmpty(enableCompression) &&
                                string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0) 
                            {
                                o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                            }
                            o.UseShortTopicNames();
                        })
                        .Transport(t =>
                        {
                            // Peek locks are renewed automatically while a message is being
                            // handled.
                            t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue)
                               .AutomaticallyRenewPeekLock();
                        })
                        .Start();

					}
					else
					{
						// Timeouts are kept in memory on the MSMQ path, so deferred messages are
						// lost when the process stops.
						configuration.Timeouts(x => x.StoreInMemory())
							.Transport(t =>
							{
								t.UseMsmq(RebusConfigSettings.InputQueue); 
							})
							.Start(); 
					}
			
			   }
			   catch (Exception ex)
			   {
					_logger.Error("RebusInstaller.Install: " + ex.Message, ex);
					// Any configuration failure ends the process with exit code 1.
					Environment.Exit(1); 
			   }

            }
        }


        /// <summary>
        /// Implemented by services that StartupInstaller registers; Main calls Start on each after
        /// installation.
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
            // Registers this convention in the bus configuration, changing how topic names are
            // derived from message types.
            configurer.Register<ITopicNameConvention>(c =>
            {
                return new ShortTopicNamesConvention();
            });
        }

        class ShortTopicNamesConvention : ITopicNameConvention
        {
            /// <summary>
            /// Uses the type's simple name, plus a dash and the environment id when set, so
            /// OrganizationCreated with environment id "dev" becomes "OrganizationCreated-dev";
            /// types with the same simple name in different namespaces map to the same topic.
            /// </summary>
            public string GetTopic(Type type)
            {
                var topic = type.Name;
                var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
                if (!string.IsNullOrEmpty(environmentId))
                {
                    topic = topic + "-" + environmentId;
                }

                return topic;
            }
        }
    }
