/*
 * Hosts this assembly's message handlers on a Rebus bus wired into a Castle Windsor container.
 * Main tags log4net output with customer, instance and environment ids and installs the assembly's
 * IWindsorInstaller types. It then starts each IWantToRunAfterStartingTheBus implementation and
 * blocks on Console.Read to keep the process alive. RebusInstaller configures and starts the bus
 * over Azure Service Bus when ALDEVIK_AzureServiceBusUrl is set, or over MSMQ otherwise, and ends
 * the process if that setup fails.
 */
using System;
using System.Reflection;
using Castle.Windsor;
using Castle.MicroKernel.SubSystems.Configuration;
using Rebus.Log4Net;
using Rebus.Config;
using Rebus.CastleWindsor;
using Rebus.AzureServiceBus;
using Dorneno.Kcs.Core.Global;
using Rebus.Msmq;
using Rebus.Handlers;
using Castle.MicroKernel.Registration;
using Dorneno.Kcs.Configuration;
using Rebus.Routing;
using Rebus.Retry.Simple;
using log4net;
using Rebus.Compression;
using Rebus.Persistence.InMem;
using log4net.Core;

/// <summary>
/// A windsor container that registers the bits needed to host handlers
/// </summary>
public class RebusHost
{
    private readonly static ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    public static void Main(string[] args)
    {
        try
        {
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            // Installing the installers registers handlers and startup types and starts the bus
            // inside RebusInstaller, so by the time this returns the bus is running.
            var container = new WindsorContainer()
                .Install(Castle.Windsor.Installer.FromAssembly.This());

            var toStart = container
                .ResolveAll<IWantToRunAfterStartingTheBus>();

            foreach (var item in toStart)
            {
                item.Start();
            }

            // Blocks the main thread so the bus workers keep processing until input arrives on the
            // console.
            Console.Read();
        }
        catch (Exception ex)
        {
            // Errors from container setup or startup are logged and printed, after which Main
            // returns.
            _logger.Error(ex);
            Console.WriteLine(ex);
        }
    }

    /// <summary>
    /// Registers all handler
    /// </summary>
    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // Each handler type is registered under all its interfaces, so Rebus can resolve, for
            // example, CacheAvailabilityHandler for CacheAvailabilityRequest; the transient
            // lifestyle yields a fresh instance on each resolve.
            container.Register(
                Classes.FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<IHandleMessages>()
                .WithService.AllInterfaces()
                .LifestyleTransient()
                );
        }
    }

    /// <summary>
    /// Registers all types of IWantToRunAfterStartingTheBus, which will run after the bus has been initialized.
    /// </summary>
    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // No lifestyle is set, so Windsor's default singleton applies and each startup type is
            // created once.
            container.Register(
                Classes.FromAssembly(Assembly.GetExecutingAssembly())
                    .BasedOn<IWantToRunAfterStartingTheBus>()
                    .WithService.AllInterfaces());
        }
    }

    /// <summary>
    /// Configures rebus and registers its types.
    /// </summary>
    public class RebusInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            try
            {
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                var config = Rebus.Config.Configure.With(new CastleWindsorContainerAdapter(container))
                    .Options(o => {
                        // Workers and maximum parallelism share one setting, so at most that many
                        // messages are handled concurrently.
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        o.SetMaxParallelism(RebusConfigSettings.Workers);
                        // After RetryAttempts failed deliveries, a message is moved to the error
                        // queue.
                        o.RetryStrategy("error", RebusConfigSettings.RetryAttempts);
                    })
                    .Logging(l => l.Log4Net())
                    .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())
                    .Events(e => e.BeforeMessageSent += (bus, headers, message, context) =>
                    {
                        // A setting of -1 turns off the expiry and express headers; any other
                        // value is sent as the time-to-be-received header on every outgoing
                        // message.
                        if (RebusConfigSettings.TimeToBeReceived != "-1")
                        {
                            headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                            headers.Add("rbs2-express", "rebus-express");
                        }
                    });

                string azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");

                if (!String.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    string enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");

                    config
                        .Options(o =>
                        {
                            // Compression is enabled only when the variable equals true in any
                            // letter case, and applies to messages above the configured size
                            // threshold.
                            if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                            }

                            // uses "-" as word separator instead of "."
                            o.UseShortTopicNames();
                        })
                        .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
                        .Start();
                }
                else
                {
                    // Only this branch sets a timeouts store, which DeferLocal in
                    // CacheAvailabilityHandler needs over MSMQ; because the store is in memory,
                    // deferred messages pending at shutdown are lost.
                    config
                        .Timeouts(x => x.StoreInMemory())
                        .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                        .Start();

                }
            }
            catch (Exception ex)
            {
                // The exception is logged before the process ends with a failure exit code.
                _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                Environment.Exit(1);
            }
        }

    }

    /// <summary>
    /// An interface that signals that the implementing type wishes to
    /// be started when the bus has been initialized.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }
}
