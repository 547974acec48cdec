/*
 * Hosts the component as a console process built around a Castle Windsor container. The nested
 * installers register handlers and startup tasks and configure and start the Rebus bus, after
 * which every startup task is run. Log4net gets the customer, instance and environment ids from
 * environment variables first, so log output made during setup already carries them. The transport
 * is chosen at startup: Azure Service Bus when its URL variable is set, otherwise MSMQ with
 * in-memory timeouts.
 */
using System;
using System.Linq;
using System.Reflection;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Castle.Windsor.Installer;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.ITOps;
using log4net;
using log4net.Config;
using Newtonsoft.Json;
using Rebus.Activation;
using Rebus.CastleWindsor;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Events;
using Rebus.Log4Net;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
using Rebus.Serialization.Json;
using Rebus.Routing;
using Rebus.Transport;
using Rebus.Handlers;
using Rebus.Handlers.Reordering;
using Rebus.Timeouts;
using Rebus.Topic;
using Rebus.Msmq;
using Rebus.AzureServiceBus;
using System.Collections.Concurrent;

public class RebusHandlerWithPipeline
{
static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHandlerWithPipeline));
/// <summary>
/// Startup tasks are resolved only after Install has run the installers found in this assembly,
/// including the one that starts the bus. Errors here are logged and also printed to the console.
/// </summary>
public static void Main(string[] args)
{
    try
    {   //share CustomerId/InstanceId/EnvironmentId with log4net configuration
        log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
        log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
        log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

        var container = new WindsorContainer();
        container.Install(FromAssembly.This());
        foreach (var service in container.ResolveAll<IWantToRunAfterStartingTheBus>())
        {
            service.Start();
        }
        // Blocks on console input so Main does not return once startup is done.
        Console.Read();
    }
    catch (Exception ex)
    {
		 _logger.Error(ex);
        Console.WriteLine(ex);
    }
}

/// <summary>
/// Installeert alle message handlers welke handler specifiek zijn voor dit component en de generieke handlers.
/// </summary>
public class HandlerInstaller : IWindsorInstaller
{
    /// <summary>
    /// Handlers from this assembly and from the assembly holding AuthenticationHandler are
    /// registered under all their interfaces as transient, so each resolution creates new handler
    /// instances.
    /// </summary>
    public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
    {
        var isv = typeof(AuthenticationHandler).Assembly;

        container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
            .BasedOn<IHandleMessages>()
            .WithService.AllInterfaces()
            .LifestyleTransient());

        container.Register(Classes.FromAssembly(isv)
            .BasedOn<IHandleMessages>()
            .WithService.AllInterfaces()
            .LifestyleTransient());
    }
}

/// <summary>
/// Installeert de taken die lifecycle aware componenten kunnen implementeren
/// </summary>
public class StartupInstaller : IWindsorInstaller
{
    public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
    {
        container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
            .BasedOn<IWantToRunAfterStartingTheBus>()
            .WithService.AllInterfaces());
    }
}

/// <summary>
/// Initialiseerd Rebus
/// </summary>
public class RebusInstaller : IWindsorInstaller
{
    public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
    {
        try
        {
            ///Setup Rebus with all services and handlers
            RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
            var configuration = Configure.With(new CastleWindsorContainerAdapter(container))
                .Options(o =>
                {
                    // For each message, AuthenticationHandler is placed ahead of the other
                    // handlers that Rebus finds for it.
                    o.SpecifyOrderOfHandlers()
                        .First<AuthenticationHandler>();

                    o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                    // Failed messages move to the "error" queue after RetryAttempts delivery
                    // attempts, and second-level retries are off.
                    o.RetryStrategy(
                        "error",
                        RebusConfigSettings.RetryAttempts,
                        false,
                        int.MaxValue,
                        10);
                })
                .Logging(l => l.Log4Net())
                // Rebus 8 serializes with System.Text.Json by default; the messages carry their
                // types (BaseDto lists, fields), as Newtonsoft with type names did before.
                .Serialization(s => s.UseNewtonsoftJson(new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
                .Routing(r => r.TypeBasedRoutingFromAppConfig())
                .Events(e =>
                {
                    // When TimeToBeReceived is anything other than "-1", every outgoing message
                    // gets a time-to-be-received header with that value plus the express header.
                    // With "-1", no headers are added.
                    e.BeforeMessageSent += (bus, headers, message, context) =>
                    {
                        if (RebusConfigSettings.TimeToBeReceived != "-1")
                        {
                            headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                            headers.Add("rbs2-express", "rebus-express");
                        }
                    };
                });

			var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");

			// A blank or unset URL selects MSMQ. Compression is turned on only when the
			// compression variable equals "true" in any casing, with MessageCompressionSize passed
			// as its size setting.
			if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
			{
				var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
				configuration.Options(o =>
				{
					if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
					{
						o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
					}
					
					// Topics are named by the short type name plus the environment id, as set up
					// in ShortAndReadableTopicsRebusConfigurationExtensions.
					o.UseShortTopicNames();
				})
				.Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue)
				.AutomaticallyRenewPeekLock())
				.Start();
			}
			else
			{
				// Timeouts are held in memory in this mode, so deferred messages, such as the
				// auto-delete job's next run, exist only while the process is running.
				configuration.Timeouts(x => x.StoreInMemory())
					.Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
					.Start();
			}            
        }
        catch (Exception ex)
        {
            _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
            // Exits with code 1 on any setup failure, so the failure shows in the exit code.
            System.Environment.Exit(1);
        }
    }
}

/// <summary>
/// Interface om aan te geven dat een component een task heeft die gestart moet worden direct nadat
/// de rebus pipeline gestart is.
/// </summary>
public interface IWantToRunAfterStartingTheBus
{
    /// <summary>
    /// Main calls this once for each registered implementation, after RebusInstaller has started
    /// the bus.
    /// </summary>
    void Start();
}
}
