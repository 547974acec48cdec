/*
 * Hosts the handler as a console process on the Rebus service bus, using Castle Windsor. Main tags
 * log4net's global context with ids from environment variables and installs every Windsor
 * installer in the assembly. It then calls Start on each IWantToRunAfterStartingTheBus service and
 * blocks on console input. The nested installers register message handlers and startup services,
 * then configure and start the bus: Azure Service Bus when its connection variable is set, and
 * MSMQ otherwise.
 */
using System;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using log4net;
using Rebus.Config;
using Rebus.Serialization.Json;
using Rebus.Compression;
using Rebus.Handlers;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
using Dorneno.Kcs.Configuration;
using Castle.Windsor;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Faqs.Embrace
{
    public class RebusHost
    {
        public static void Main(string[] args)
        {
            try
            {  
                // Setting Claims in Log4netGlobal Context 
                log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
                log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
                log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
                
                var container = new WindsorContainer();
                // RebusInstaller starts the bus during its Install, so the Start calls below come
                // after the bus is running. A bus failure exits the process before they are
                // reached.
                container.Install(Castle.Windsor.Installer.FromAssembly.This());
                var handlers = container.ResolveAll<IWantToRunAfterStartingTheBus>();
                foreach (var handler in handlers)
                {
                    handler.Start();
                }
                // Just leave this thread alive and block so the rebus host doesn't shut down
                Console.Read();
            }
            catch (Exception e)
            {
                // A startup failure is logged and printed, after which Main returns and the
                // process ends.
                _logger.Error(e);
                Console.WriteLine(e);
            }
        }

        /// <summary>
        /// As a static field it is initialized before Main's catch block first uses it, even though
        /// it is declared after Main.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

        /// <summary>
        /// Registers every class in this assembly that implements IHandleMessages, such as
        /// ConfigurationUpdateReceiver, under all its interfaces. The transient lifestyle means
        /// each resolve gives a new handler instance.
        /// </summary>
        public class HandlerInstaller : IWindsorInstaller
        {
            public void Install(IWindsorContainer container, IConfigurationStore store)
            {
                container.Register(

                    Classes.FromAssembly(System.Reflection.Assembly.GetExecutingAssembly())
                        .BasedOn<IHandleMessages>()
                        .WithService.AllInterfaces()
                        .LifestyleTransient()
                );
            }
        }

        /// <summary>
        /// No lifestyle is set, so startup services get Windsor's default singleton lifestyle.
        /// </summary>
        public class StartupInstaller : IWindsorInstaller
        {
            public void Install(IWindsorContainer container, IConfigurationStore store)
            {
                container.Register(
                    Classes.FromAssembly(System.Reflection.Assembly.GetExecutingAssembly())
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
                    RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                    var rebusConfigurer = Configure.With(new CastleWindsorContainerAdapter(container))                        
                        .Options(o =>
                        {
                            // The same Workers value sets both the worker count and the
                            // parallelism limit. After RetryAttempts failed deliveries, Rebus
                            // moves a message to the error queue.
                            o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                            o.SetMaxParallelism(RebusConfigSettings.Workers);
                            o.RetryStrategy("error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);                            
                        })
                        .Logging(l => l.Log4Net())
                        // Rebus 8 serializes with System.Text.Json by default; the messages carry their types (BaseDto
                        // lists), as Newtonsoft with type names did before.
                        .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                        .Routing(r => r.TypeBasedRoutingFromAppConfig())
                        .Events(e => e.BeforeMessageSent += (bus, headers, message, context) => {
                            // A value of -1 turns off these headers. Any other value is sent as
                            // the time-to-be-received header on every outgoing message, together
                            // with the express header.
                            if (RebusConfigSettings.TimeToBeReceived != "-1")
                            {
                                headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                headers.Add("rbs2-express", "rebus-express");
                            }
                        });
                    
                    var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                    if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                    {
                        var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                        rebusConfigurer.Options(
                            o =>
                            {
                                // Compression is on only when the variable equals true in any
                                // letter case, and then only for bodies above
                                // MessageCompressionSize. Short topic names are used only with
                                // Azure Service Bus.
                                if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                                { 
                                    o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                                }       
                                o.UseShortTopicNames();                         
                            }
                        )
                        .Transport(t =>
                        {
                            // Peek locks are renewed automatically, so long-running handlers keep
                            // their lock on the message.
                            t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock();
                        })
                        .Start();
                    }
                    else
                    {
                        // With MSMQ, deferred messages are kept in process memory, so they do not
                        // survive a restart.
                        rebusConfigurer.Timeouts(x => x.StoreInMemory())
                        .Transport(t =>
                        {
                            t.UseMsmq(RebusConfigSettings.InputQueue);
                        })
                        .Start();
                    }
                }
                catch (Exception e)
                {
                    _logger.Error("RebusInstaller.Install: " + e.Message, e);
                    // A failure to start the bus ends the process with exit code 1, after the
                    // exception is logged.
                    Environment.Exit(1);
                }
            }
        }

        /// <summary>
        /// Main resolves the services that implement this and calls Start once on each, after all
        /// installers have run.
        /// </summary>
        public interface IWantToRunAfterStartingTheBus
        {
            void Start();
        }
    }
}
