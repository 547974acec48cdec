/*
 * Hosts the message endpoint as a console process. Main sets log4net global properties from
 * environment variables, then builds a Windsor container that runs every installer in this
 * assembly. The installers register message handlers and startup tasks, and they configure and
 * start the Rebus bus. So the bus is already running when Main resolves and starts the startup
 * tasks. Console.Read then keeps the process alive.
 */
using Castle.Windsor;
using Castle.Windsor.Installer;
using Castle.MicroKernel.Registration;
using Rebus.Config;
using Rebus.Handlers;
using System.Reflection;
using Castle.MicroKernel.SubSystems.Configuration;
using log4net;
using Rebus.Transport;
using System;
using Rebus.Routing;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Rebus.Persistence.InMem;
using System.Collections.Generic;
using Rebus.Bus;
using Rebus.Pipeline;
using Rebus.Retry.Simple;
using Rebus.Compression;

public class RebusHost
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    public static void Main(string[] args)
    {
        try
        {
            // Sets process-wide log4net properties, so every log entry's layout can include these
            // identifiers.
            GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            // FromAssembly.This runs each IWindsorInstaller found here. RebusInstaller starts the
            // bus during this call.
            var container = new WindsorContainer().Install(Castle.Windsor.Installer.FromAssembly.This());

            var startupTasks = container.ResolveAll<IWantToRunAfterStartingTheBus>();

            foreach (var task in startupTasks)
            {
                task.Start();
            }

            // Blocks the main thread so the bus workers keep running until a character arrives on
            // standard input.
            Console.Read();
        }
        catch (Exception ex)
        {
            _logger.Error(ex);
            Console.WriteLine(ex);
        }
    }

    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // Transient lifestyle gives each resolve a new handler instance. Registering under all
            // interfaces lets Rebus resolve each handler through its IHandleMessages<T> interface.
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
                            .BasedOn<IHandleMessages>()
                            .WithService.AllInterfaces()
                            .LifestyleTransient());
        }
    }

    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }

    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // No lifestyle is given, so Windsor's default singleton lifestyle applies to startup
            // tasks.
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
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
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                var configurer = Configure.With(new CastleWindsorContainerAdapter(container))
                                        .Options(o =>
                                        {
                                            // Worker count and maximum parallelism use the same
                                            // setting.
                                            o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                                            o.SetMaxParallelism(RebusConfigSettings.Workers);
                                            // After RetryAttempts failed deliveries, a message is
                                            // moved to the "error" queue.
                                            o.RetryStrategy(errorQueueName: "error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                                        })
                                       .Logging(l => l.Log4Net())
                                       .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                                       .Routing(r => r.TypeBasedRoutingFromAppConfig())
                                       .Events(e =>
                                       {
                                           // Adds the expiry and express headers to every outgoing
                                           // message unless TimeToBeReceived is "-1".
                                           e.BeforeMessageSent += (IBus bus, Dictionary<string, string> headers, object message, OutgoingStepContext context) =>
                                           {
                                               if (RebusConfigSettings.TimeToBeReceived != "-1")
                                               {
                                                   headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                                   headers.Add("rbs2-express", "rebus-express");
                                               }
                                           };
                                       });

                string azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");

                // A non-blank service bus URL selects Azure Service Bus. Otherwise MSMQ is used.
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");

                    // Compression is enabled only when the variable is "true", ignoring case, with
                    // MessageCompressionSize as its threshold. Peek locks are renewed
                    // automatically while a message is being handled.
                    configurer
                        .Options(o =>
                        {
                            if (!string.IsNullOrEmpty(enableCompression) && enableCompression.ToLower().Equals("true"))
                            {
                                o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                            }

                            // Shorter topic names that don't require additional configuration in order to use Queue brawauser for debugging.
                            o.UseShortTopicNames();
                        })
                        .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).
                            AutomaticallyRenewPeekLock())
                        .Start();
                }
                else
                {
                    // This transport is given in-memory timeout storage for deferred messages,
                    // such as the caching handler's DeferLocal. Such messages live only in process
                    // memory and are lost when the process stops.
                    configurer.Timeouts(x => x.StoreInMemory())
                              .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                              .Start();
                }

             
            }
            catch (Exception ex)
            {
                // Ends the whole process from inside container installation, so Main's catch is
                // never reached for this failure.
                RebusHost._logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                // A non-zero exit code is reported on failure, and the exception is logged with its
                // stack trace.
                Environment.Exit(1);
            }
        }
    }
}
