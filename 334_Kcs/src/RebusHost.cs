/*
 * Hosts the message handlers as a console process. Main puts environment values into log4net's
 * global context, builds a Windsor container by running the installers in this assembly, starts
 * every registered IWantToRunAfterStartingTheBus component, then blocks on Console.Read.
 * HandlerInstaller registers handlers from two assemblies, StartupInstaller registers the startup
 * components, and RebusInstaller configures and starts the bus. The bus uses Azure Service Bus
 * when its URL variable is set and MSMQ otherwise. Installation finishes before ResolveAll, so the
 * bus is already started when the Start methods run.
 */
using System;
using System.Reflection;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using log4net;
using Rebus.NHibernate;
using Rebus.Persistence.InMem;
using Rebus.Transport;
using Dorneno.Kcs.Cases.VelviVia;
using Dorneno.Kcs.Core.Global;
using Rebus.Handlers;
using Rebus.AzureServiceBus;
using Dorneno.Kcs.Core.ITOps;
using Rebus.Config;
using Rebus.Handlers.Reordering;
using Rebus.Log4Net;
using Rebus.Retry.Simple;
using Rebus.Compression;
using Rebus.Serialization.Json;
using Dorneno.Kcs.Configuration;

public class RebusHost
{
    static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    public static void Main(string[] args)
    {
        try
        {
            // Values placed in log4net's global context can be used by log layouts and appear with
            // every log entry from this process.
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            var container = new WindsorContainer();
            var containerRegister = container.Install(Castle.Windsor.Installer.FromAssembly.This());
            // Runs only after Install has returned, by which time RebusInstaller has started the
            // bus.
            var allObjectsToBeStartedAfterTheBusHasStarted = containerRegister.ResolveAll<IWantToRunAfterStartingTheBus>();
            foreach (var objectToBeStarted in allObjectsToBeStartedAfterTheBusHasStarted)
            {
                objectToBeStarted.Start();
            }
            // Keeps the process alive while the bus workers run. Any console input returns here
            // and ends Main.
            Console.Read();
        }
        catch (Exception ex)
        {
            // Startup errors are logged and printed, and Main then returns normally.
            _logger.Error(ex);
            Console.WriteLine(ex);
        }
    }

    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // Transient lifestyle means Windsor creates a new handler instance each time one is
            // resolved.
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly()).BasedOn<IHandleMessages>().WithServiceAllInterfaces().LifestyleTransient());
            // The second handler assembly is located through the AuthenticationHandler type it
            // contains.
            var dll = typeof(AuthenticationHandler).Assembly;
            container.Register(
                Classes.FromAssembly(dll)
                .BasedOn<IHandleMessages>()
                .WithServiceAllInterfaces()
                .LifestyleTransient());
        }
    }

    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            container.Register(
                Classes.FromAssembly(Assembly.GetExecutingAssembly())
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
                // Called before any queue or worker setting is read below.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                var rebusConfigurer = Configure.With(new CastleWindsorContainerAdapter(container))
                .Options(o =>
                {
                    // For each message, AuthenticationHandler runs before the other handlers.
                    o.SpecifyOrderOfHandlers()
                    .First<AuthenticationHandler>();
                    // The worker count and the maximum parallelism are set to the same configured
                    // value.
                    o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                    o.SetMaxParallelism(RebusConfigSettings.Workers);
                    // Failed messages go to the "error" queue after the configured number of
                    // attempts, with second-level retries off.
                    o.RetryStrategy("error", RebusConfigSettings.RetryAttempts, false);
                })
                .Logging(l => l.Log4Net())
                .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                .Routing(r => r.TypeBasedRoutingFromAppConfig())
                .Sagas(m => m.StoreInNDb())
                .Events(e =>
                {
                    e.BeforeMessageSent += (bus, headers, message, context) =>
                    {
                        // A value of "-1" turns this off. Otherwise every outgoing message gets a
                        // time-to-be-received header and the express header.
                        if (RebusConfigSettings.TimeToBeReceived != "-1")
                        {
                            headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                            headers.Add("rbs2-express", "rebus-express");
                        }
                    };
                });

                var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                // An empty or whitespace URL selects the MSMQ branch.
                if (!String.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    string enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    rebusConfigurer.Options(o =>
                    {
                        // Compression is on only when the variable equals "true", ignoring case,
                        // and MessageCompressionSize is passed as its setting.
                        if (!String.IsNullOrEmpty(enableCompression) && String.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        // Registers the environment-suffixed topic naming convention.
                        o.UseShortTopicNames();
                    })
                        .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock()).Start();
                }
                else
                {
                    // Only the MSMQ branch sets timeout and subscription storage. Timeouts are
                    // kept in memory, so they are lost when the process restarts.
                    rebusConfigurer.Timeouts(x => x.StoreInMemory())
                        .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                        .Subscriptions(m => m.StoreInNDb())
                        .Start();
                }
            }
            catch (Exception ex)
            {
                RebusHost._logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                // Any configuration or startup failure ends the process with exit code 1 once the
                // exception has been logged.
                System.Environment.Exit(1);
            }
        }
    }

    /// <summary>
    /// Components implementing this are resolved and started by Main after the container is
    /// installed.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }
}
