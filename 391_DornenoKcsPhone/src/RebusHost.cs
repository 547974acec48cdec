/*
 * Hosts the phone component as a console process. Main tags log4net output with customer, instance
 * and environment ids, builds a Windsor container and runs the installers in this assembly, which
 * register message handlers and startup tasks and configure and start the Rebus bus. Each
 * registered startup task is then resolved and started, and the process waits on console input to
 * stay alive. The transport comes from the environment: Azure Service Bus when its URL is set,
 * MSMQ otherwise.
 */
using Castle.Windsor;
using Castle.Windsor.Installer;
using log4net;
using Rebus.Config;
using Rebus.Handlers;
using System;
using System.Reflection;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Rebus.Compression;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
using Rebus.Serialization.Json;

public class RebusHost
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    public static void Main(string[] args)
    {
        try
        {
            #region Set Monitoring UniqueId
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            #endregion

            var container = new WindsorContainer();
            // RebusInstaller starts the bus inside this call, so the startup tasks resolved next
            // run with the bus already started.
            container.Install(FromAssembly.This());

            foreach (var autorun in container.ResolveAll<IWantToRunAfterStartingTheBus>())
            {
                autorun.Start();
            }

            // Blocks until a character is read; the process ends once Main returns.
            Console.Read();
        }
        catch (Exception ex)
        {
            // Errors from installation or from a startup task are logged and printed, and Main
            // then returns, ending the process.
            _logger.Error(ex);
            Console.WriteLine(ex);
        }
    }

    #region Inner Classes
    public class HandlerInstaller : IWindsorInstaller
    {
        /// <summary>
        /// Handlers are transient, so each resolution gets a new instance, and registering all
        /// interfaces lets Rebus find them as IHandleMessages&lt;T&gt;.
        /// </summary>
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            ///Register all Handlers 
            container.Register(Classes
                .FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<IHandleMessages>()
                .WithService
                .AllInterfaces()
                .LifestyleTransient());
        }
    }

    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // These use Windsor's default singleton lifestyle, so ResolveAll in Main returns one
            // instance per class.
            container.Register(Classes
                .FromAssembly(Assembly.GetExecutingAssembly())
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
                // Runs before the configuration below reads the queue settings.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                //Configure the bus
                var config = Configure.With(new CastleWindsorContainerAdapter(container))
                    .Options(o =>
                    {
                        // Using the worker count as the parallelism cap means each worker handles
                        // one message at a time.
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        o.SetMaxParallelism(RebusConfigSettings.Workers);
                        // A message that fails RetryAttempts deliveries moves to the "error"
                        // queue; second-level retries are off and error details are kept at full
                        // length.
                        o.RetryStrategy(
                            errorQueueName: "error",
                            maxDeliveryAttempts: RebusConfigSettings.RetryAttempts,
                            secondLevelRetriesEnabled: false,
                            errorDetailsHeaderMaxLength: int.MaxValue,
                            errorTrackingMaxAgeMinutes: 10);
                    })
                    .Logging(l => l.Log4Net())
                    .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())
                    .Events(e =>
                    {
                        e.BeforeMessageSent += (bus, headers, message, context) =>
                        {
                            // A setting of "-1" turns off both headers; any other value is sent as
                            // the time-to-be-received, together with the express flag, on every
                            // outgoing message.
                            if (RebusConfigSettings.TimeToBeReceived != "-1")
                            {
                                headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                headers.Add("rbs2-express", "rebus-express");
                            }
                        };
                    });

                var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    config.Options(o =>
                    {
                        // Compression is on only for a case-insensitive "true"; any other value or
                        // none leaves messages uncompressed, and the MSMQ path never compresses.
                        if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        }

                        o.UseShortTopicNames();
                    })
                    .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue)
                    .AutomaticallyRenewPeekLock())
                    .Start();
                }
                else
                {
                    // Timeouts for deferred messages are held in memory on this path, so they are
                    // lost when the process stops.
                    config.Timeouts(x => x.StoreInMemory())
                    .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                    .Start();
                }
            }
            catch (Exception err)
            {
                _logger.Error("RebusInstaller.Install: " + err.Message, err);
                // Exits with code 1 because the bus failed to start, so the exit code
                // signals the failure.
                Environment.Exit(1);
            }
        }
    }

    #endregion


    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }

}
