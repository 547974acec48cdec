/*
 * Hosts the news coordinator as a console process. Main tags log4net with customer, instance and
 * environment ids from environment variables, then installs every Windsor installer in this
 * assembly: one registers message handlers, one registers startup components, and one configures
 * and starts the Rebus bus during installation. After that, Main resolves and starts each
 * IWantToRunAfterStartingTheBus and blocks on console input to keep the process alive. The
 * transport is Azure Service Bus when its URL variable is set and MSMQ otherwise.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using Rebus.Config;
using Rebus.Serialization.Json;
using Rebus.Topic;
using log4net;
using log4net.Config;

using Castle.MicroKernel;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Castle.Windsor.Installer;
using Rebus.Handlers;
using Rebus.Handlers.Reordering;
using Rebus.Retry.Simple;
using Rebus.Compression;
using System.Reflection.Emit;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Configuration;
using Rebus.Injection;
using Dorneno.Kcs.Core.Messages;
using Rebus.Bus;
using Rebus.Persistence.InMem;
using Rebus.NHibernate;
using Rebus.Pipeline;
using Rebus.Messages;

namespace Dorneno.Kcs.News.Coordinator
{
    public class RebusHost
    {
        /// <summary>
        /// Implemented by components that must run once the bus is up; Main calls Start on each
        /// after container installation, which is when RebusInstaller starts the bus.
        /// </summary>
        public interface IWantToRunAfterStartingTheBus
        {
            void Start();
        }
        
        static readonly ILog _logger = log4net.LogManager.GetLogger(typeof(RebusHost));

        public static void Main(string[] args)
        {
            try
            {
                
                // Stored as log4net global properties, so every log line from this process can
                // carry these ids through the layout.
                GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
                GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
                GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
                
                //container
                var container = new WindsorContainer();
                    //register myself
                container.Install(FromAssembly.This());
                    //find all installers
                var installers = container.ResolveAll<IWantToRunAfterStartingTheBus>();

                foreach (var installer in installers)
                {
                    installer.Start();
                }

                // Blocks the main thread so the bus workers keep processing until console input
                // arrives.
                Console.Read();
            }
            catch (Exception ex)
            {
                // Failures that escape installation or a Start call are logged and printed; Main
                // then returns and the process ends.
                _logger.Error(ex);
                System.Console.WriteLine(ex);
            }
        }

        public class HandlerInstaller : IWindsorInstaller
        {
            /// <summary>
            /// Handlers are registered transient under all their interfaces, so the container
            /// builds a new instance, with its IBus injected, each time Rebus resolves them.
            /// </summary>
            public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
            {
                //Install handlers  from this assembly
                container.Register(
                Classes.FromAssembly(Assembly.GetExecutingAssembly())
                    .BasedOn<IHandleMessages>()
                    .WithServiceAllInterfaces()
                    .LifestyleTransient()
                );

                //I need to access the authenticationHandle class before constructing the bus
                //The assembly containg the Kcs ITOps classes will be installed in the Container
                var AuthenticationAssembly = typeof(AuthenticationHandler).Assembly;
                // Registering the authentication assembly's handlers lets the bus resolve
                // AuthenticationHandler, which the ordering option in RebusInstaller places first.
                container.Register(
                    Classes.FromAssembly(AuthenticationAssembly)
                    .BasedOn<IHandleMessages>()
                    .WithServiceAllInterfaces()
                    .LifestyleTransient()
                );

            }
        }

        public class StartupInstaller : IWindsorInstaller
        {
            /// <summary>
            /// Main resolves these registrations by the IWantToRunAfterStartingTheBus interface, so
            /// any class in this assembly implementing it is started there.
            /// </summary>
            public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
            {
                 
                //install startup so i can use the WaitHandle in the main Execute method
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
                    // Called before any of the settings below, such as InputQueue, are read.
                    RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                    
                    //Configures general Rebus behavior                     
                    var rebusConfig = Configure.With(new CastleWindsorContainerAdapter(container))
                        .Options(o =>
                        { 
                            o.SpecifyOrderOfHandlers().First<AuthenticationHandler>();// we must first handle the authentication
                            // Worker count and maximum parallelism share one setting; after
                            // RetryAttempts failed deliveries a message moves to the queue named
                            // "error".
                            o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                            o.SetMaxParallelism(RebusConfigSettings.Workers);
                            o.RetryStrategy(errorQueueName: "error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                        })
                        .Logging(l => l.Log4Net())
                        // Rebus 8 serializes with System.Text.Json by default; the messages carry their types.
                        .Serialization(sz => sz.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                        .Routing(r => r.TypeBasedRoutingFromAppConfig())
                        .Sagas(m => m.StoreInNDb());

                        //Add the time-to-be-received and express headers to outgoing messages
                        rebusConfig.Events(e =>
                        {
                            // A setting of "-1" turns this off; any other value is added as the
                            // time-to-be-received header, together with the express header, on
                            // every outgoing message.
                            e.BeforeMessageSent += (bus, headers, message, context) =>
                            {
                                if (RebusConfigSettings.TimeToBeReceived != "-1")
                                {
                                    headers.Add(Headers.TimeToBeReceived, RebusConfigSettings.TimeToBeReceived);
                                    headers.Add(Headers.Express, "rebus-express");
                                }
                            };
                        });
                        
                        //USE AzureService or MSMQ
                        var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                    
                        // An empty or whitespace URL selects the MSMQ branch.
                        if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                        {                                                        
                            string enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");                                  
                            rebusConfig
                                .Options(o =>
                                {
                                    // Compression is on only when the variable equals "true"
                                    // ignoring case, so "TRUE" enables it and "yes" does not; the
                                    // size setting is passed as the body-size threshold.
                                    if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                                    {
                                        o.EnableCompression(RebusConfigSettings.MessageCompressionSize);                                        
                                    }
                                    // Topics take short names from the convention in
                                    // ShortAndReadableTopicsRebusConfigurationExtensions.
                                    o.UseShortTopicNames();
                                })
                                .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue)
                                                 .AutomaticallyRenewPeekLock())
                                .Start();
                        }
                        else
                        {
                            // With MSMQ, timeouts are held only in process memory, and
                            // subscriptions go to the same NDb store used for sagas.
                            rebusConfig
                                .Timeouts(x => x.StoreInMemory())
                                .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                                .Subscriptions(m => m.StoreInNDb())
                                .Start();
                        }                       

                }
                catch (Exception exception)
                {                    
                    // Because this runs inside container.Install in Main, a bus setup failure ends
                    // the process here instead of reaching Main's catch.
                    _logger.Error("RebusInstaller.Install: " + exception.Message, exception);
                    // Exits with code 1 on failure, so a supervisor sees a failed exit.
                    Environment.Exit(1);
                }
            }
        }
    }
}
