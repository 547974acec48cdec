/*
 * Hosts the message handlers in a console process. Main tags log4net with environment values read
 * from environment variables, then builds a Castle Windsor container. The container runs every
 * installer in this assembly: HandlerInstaller and StartupInstaller register types, and
 * RebusInstaller configures and starts the Rebus bus. After installation, Main starts each
 * IWantToRunAfterStartingTheBus service and blocks on console input while the bus workers handle
 * messages.
 */
using System;
using Rebus.CastleWindsor;
using Castle.Windsor;
using Rebus.Handlers;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel;
using Castle.MicroKernel.SubSystems.Configuration;

using Rebus.Config;
using Rebus.Retry.Simple;
using Rebus.Compression;
using Rebus.Persistence.InMem;
using Rebus.Serialization.Json;
using log4net;
using Dorneno.Kcs.Core.Global;


/// <summary>
/// Entry point of the host. It also contains the installers and the startup interface that the
/// container discovers.
/// </summary>
public class RebusHost
{
    /// <summary>
    /// Static so that RebusInstaller can log installation failures through it as well.
    /// </summary>
    private static readonly ILog _logger = log4net.LogManager.GetLogger(typeof(RebusHost));
    
    public static void Main(string[] args)
    {
        try
        {
            // Global context properties are attached to every log event, so log layouts can
            // include these three environment values.
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
                            
            // Install returns only after all installers in this assembly have run, so the bus is
            // already started when the loop below resolves the startup services.
            var container = new WindsorContainer()
                .Install(Castle.Windsor.Installer.FromAssembly.This());

            foreach (IWantToRunAfterStartingTheBus service in
                container.ResolveAll<IWantToRunAfterStartingTheBus>())
            {
                // Services start one after another. An exception here skips the remaining services
                // and is caught below.
                service.Start();
            }
             // Blocks the main thread so the process, and the bus workers with it, keep running
             // until console input arrives.
             Console.Read();
        }
        catch (Exception ex)
        {
            // The failure is both logged and printed, and Main then returns and the process ends.
            _logger.Error(ex);
            Console.WriteLine(ex);
        }
        
    }


    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // Handlers are transient, so each resolve creates a new instance. Registering all
            // interfaces lets Rebus resolve a handler through its IHandleMessages<T> interface.
            container.Register(Classes
                .FromAssembly(System.Reflection.Assembly.GetExecutingAssembly())
                .BasedOn<IHandleMessages>()
                .WithService.AllInterfaces()
                .LifestyleTransient());
        }
    }
    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // No lifestyle is given here, so Windsor's default singleton applies and each startup
            // service is created once.
            container.Register(Classes
                .FromAssembly(System.Reflection.Assembly.GetExecutingAssembly())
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
                // Runs before the fluent configuration below reads RebusConfigSettings values such
                // as InputQueue.
                Dorneno.Kcs.Configuration.RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                var config = Configure
                   .With(new CastleWindsorContainerAdapter(container))
                   .Options(o =>
                   {
                       // Workers and maximum parallelism get the same value, so each worker
                       // handles at most one message at a time. For example, 4 workers means at
                       // most 4 concurrent messages.
                       o.SetNumberOfWorkers(Dorneno.Kcs.Configuration.RebusConfigSettings.Workers);
                       o.SetMaxParallelism(Dorneno.Kcs.Configuration.RebusConfigSettings.Workers);
                       // Second-level retries are off, so a failing message is attempted
                       // RetryAttempts times in total before Rebus stops retrying it.
                       o.RetryStrategy(secondLevelRetriesEnabled:false, maxDeliveryAttempts:Dorneno.Kcs.Configuration.RebusConfigSettings.RetryAttempts);
                   })
                    .Logging(l => l.Log4Net())
                    .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())                        
                   .Events(e =>
                    {
                        // A setting of "-1" leaves outgoing messages without an expiry. Any other
                        // value adds the time-to-be-received header together with the express
                        // header.
                        e.BeforeMessageSent += (bus, headers, message, context) =>
                        {
                            if (Dorneno.Kcs.Configuration.RebusConfigSettings.TimeToBeReceived != "-1")
                            {
                                headers.Add("rbs2-time-to-be-received", Dorneno.Kcs.Configuration.RebusConfigSettings.TimeToBeReceived);
                                headers.Add("rbs2-express", "rebus-express");
                            }
                        };
                    });

                // A non-blank URL selects Azure Service Bus, and any other value falls back to
                // MSMQ.
                string azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    //Connect to azure service bus
                    string enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    config.Options(o =>
                    {
                        // Compression is enabled only when the variable equals "true" ignoring
                        // case. In that case MessageCompressionSize is passed to it.
                        if (!string.IsNullOrEmpty(enableCompression) && (string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0))
                        {
                            o.EnableCompression(Dorneno.Kcs.Configuration.RebusConfigSettings.MessageCompressionSize);
                        }
                        // Registers ShortTopicNamesConvention, which names topics by the short
                        // type name plus the environment id when one is set.
                        o.UseShortTopicNames();
                    })
                    .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, Dorneno.Kcs.Configuration.RebusConfigSettings.InputQueue)
                                     .AutomaticallyRenewPeekLock()
                                     )
                    .Start();
                }
                else
                {
                    //Use MSMQ
                    config.Timeouts(x => x.StoreInMemory())
                    .Transport(t => t.UseMsmq(Dorneno.Kcs.Configuration.RebusConfigSettings.InputQueue))
                    .Start();
                }
            }
            catch (Exception ex)
            {
                RebusHost._logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                // Exits with code 1 because installation failed.
                System.Environment.Exit(1);
            }
        }
    }

    /// <summary>
    /// Implemented by services that must start after the container, and so the bus, has been set
    /// up. StartupInstaller registers them, and Main calls Start on each.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }
}
