/*
 * Hosts this endpoint as a console process. Main tags log4net output with customer, instance and
 * environment ids and builds a Windsor container whose installers register message handlers and
 * startup tasks and configure and start the Rebus bus. It then runs each startup task and blocks
 * on console input. RebusInstaller uses Azure Service Bus when its URL environment variable is set
 * and MSMQ otherwise.
 */
using System;
using System.Reflection;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Castle.Windsor.Installer;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Employees.Norrevia;
using log4net;
using log4net.Config;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
using Rebus.Timeouts;

public class RebusHost
{
    private static readonly log4net.ILog _logger = LogManager.GetLogger(typeof(RebusHost));
    public static void Main(string[] args)
    {
        try
        {
            log4net.GlobalContext.Properties["CustomerId"] = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            // FromAssembly.This runs every IWindsorInstaller in this assembly, and RebusInstaller
            // starts the bus inside Install, so the bus is running before the startup tasks are
            // resolved.
            var container = new WindsorContainer().Install(FromAssembly.This());
            var startupTasks = container.ResolveAll<IWantToRunAfterStartingTheBus>();
            foreach (var startupTask in startupTasks)
                startupTask.Start();
            // Keeps the process alive while the bus workers handle messages; Main returns once a
            // character is read or input ends.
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
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // Registers each IHandleMessages implementation under all its interfaces as transient,
            // so every resolve creates a new handler.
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
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // Lets Main resolve StartupClass and any other IWantToRunAfterStartingTheBus
            // implementation.
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<IWantToRunAfterStartingTheBus>()
                .WithService.AllInterfaces());
        }
    }

    public class RebusInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            try
            {
                // Called first, before InputQueue is read for the transport.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                var configSettings = Configure.With(new CastleWindsorContainerAdapter(container)).Options(activator =>
                {
                    // Workers and parallelism share one setting, so at most that many messages are
                    // handled at once.
                    activator.SetNumberOfWorkers(RebusConfigSettings.Workers);
                    activator.SetMaxParallelism(RebusConfigSettings.Workers);
                    // After RetryAttempts failed deliveries a message moves to the error queue,
                    // and its full error details are kept in the header.
                    activator.RetryStrategy("error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts, errorDetailsHeaderMaxLength: int.MaxValue);
                }).Logging(l => l.Log4Net()).Routing(r => r.TypeBasedRoutingFromAppConfig()).Events(e =>
                {
                    e.BeforeMessageSent += (bus, headers, message, context) =>
                    {
                        // A value of -1 turns this off; otherwise every outgoing message gets the
                        // time-to-be-received header and is marked express.
                        if (RebusConfigSettings.TimeToBeReceived != "-1")
                        {
                            headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                            headers.Add("rbs2-express", "rebus-express");
                        }
                    };
                });

                var azureServiceBusUrl = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var enableCompression = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    configSettings.Options(o => 
                        {
                            // Compression is on only when the variable equals true in any letter
                            // case; bodies below MessageCompressionSize are sent uncompressed.
                            if(!String.IsNullOrEmpty(enableCompression) && String.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                            }
                            // Swaps in the topic naming from
                            // ShortAndReadableTopicsRebusConfigurationExtensions.
                            o.UseShortTopicNames();
                        })
                        .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock()).Start();
                }
                else
                {
                    // In-memory timeouts hold deferred messages, including the next scheduled
                    // cache request, only for this process's lifetime; StartupClass defers a new
                    // request on each start.
                    configSettings
                        .Timeouts(x => x.StoreInMemory())
                        .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue)).Start();
                }
            }
            catch (Exception ex)
            {
                _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                // Exits with code 1 on failure, so a supervisor sees a failed exit.
                Environment.Exit(1);
            }
        }
    }
}
