/*
 * Console host for the message bus. Main puts environment identifiers into log4net's global
 * context and builds a Windsor container from every installer in this assembly. Those installers
 * register the startup services and message handlers, and RebusInstaller configures and starts the
 * bus. Main then calls Start on each startup service and blocks on Console.Read. The bus uses
 * Azure Service Bus, with short environment-suffixed topic names, when a service-bus URL
 * environment variable is set, and MSMQ with in-memory timeouts otherwise.
 */
using System;
using System.Reflection;

using Castle.Windsor;
using Castle.MicroKernel.Registration;

using Rebus.Config;
using Rebus.Serialization.Json;
using Rebus.Persistence.InMem;
using Rebus.Handlers;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Rebus.Routing.TypeBased;
using Rebus.Retry.Simple;
using Rebus.Compression;
using log4net;
using Rebus.Logging;
using System.Configuration;


public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        // Registers ShortTopicNamesConvention as Rebus's topic name convention for this bus.
        configurer.Register<Rebus.Topic.ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention : Rebus.Topic.ITopicNameConvention
    {
        /// <summary>
        /// Uses the type's short name without its namespace, plus an environment suffix. For
        /// example, ConfigurationUpdated with environment "t1" becomes "ConfigurationUpdated-t1",
        /// and with no environment id it stays "ConfigurationUpdated".
        /// </summary>
        public string GetTopic(Type type)
        {
            var name = type.Name;
            var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            if (!string.IsNullOrEmpty(environmentId))
            {
                name = name + @"-" + environmentId;
            }
            return name;
        }
    }
}

//---------------------------------------------------------------------------
public class RebusHost
{
    private static readonly log4net.ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    //---------------------------------------------------------------------------
    public static void Main(string[] args)
    {
        // Any exception from container setup, a startup service or the console read is logged and
        // printed, and Main then returns normally.
        try
        {
            // Set Customer id and instance id to log4net
            GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            // Installing from this assembly runs each IWindsorInstaller defined here, including
            // RebusInstaller, which starts the bus before the startup services below are resolved.
            var container = new WindsorContainer()
                .Install(
                    Castle.Windsor.Installer.FromAssembly.This());

            // Start is called once on each registered startup service, after the container is
            // fully installed.
            foreach (var wantsToRun in container.ResolveAll<IWantToRunAfterStartingTheBus>())
            {
                wantsToRun.Start();              
            }
            
            // Blocks the main thread so the process stays alive while the bus workers handle
            // messages.
            Console.Read();
        }
        catch(Exception ex) {
            _logger.Error(ex);
            Console.WriteLine(ex);
        }           
    }


    //---------------------------------------------------------------------------
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }

    //---------------------------------------------------------------------------
    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // Registering under all interfaces is what lets ResolveAll in Main find each startup
            // service by that interface.
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<IWantToRunAfterStartingTheBus>()
                .WithService.AllInterfaces());
        }
    }

    //---------------------------------------------------------------------------
    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // Handlers are transient, so a new instance is resolved per resolution. Registering
            // all interfaces exposes typed interfaces such as
            // IHandleMessages<ConfigurationUpdated> for ConfigurationUpdateReceiver.
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
            .BasedOn<IHandleMessages>()
            .WithService.AllInterfaces()
            .LifestyleTransient());
        }
    }

    //---------------------------------------------------------------------------
    public class RebusInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            try
            {
                // Update queue name with environmentId
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                // The container adapter lets Rebus resolve the handlers registered by
                // HandlerInstaller.
                var configurer = Configure.With(new CastleWindsorContainerAdapter(container))
                .Options(o =>
                {                        
                    o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                    // Parallelism is capped at the worker count, so each worker handles at most
                    // one message at a time.
                    o.SetMaxParallelism(RebusConfigSettings.Workers);
                    // Failed messages are retried up to RetryAttempts deliveries and then moved to
                    // the "error" queue, with second-level retries disabled.
                    o.RetryStrategy("error", RebusConfigSettings.RetryAttempts, false, int.MaxValue, 10);
                })
                .Logging(l=>
                {
                    l.Log4Net();
                })
                .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                .Routing(r => r.TypeBasedRoutingFromAppConfig())
                .Events(e =>
                {
                    e.BeforeMessageSent += (bus, headers, message, context) =>
                    {
                        // A configured value of "-1" turns these headers off; any other value is
                        // added as the time-to-be-received header, along with the express header,
                        // on every outgoing message.
                        if (RebusConfigSettings.TimeToBeReceived != "-1")
                        {
                            headers.Add(Rebus.Messages.Headers.TimeToBeReceived, RebusConfigSettings.TimeToBeReceived);
                            headers.Add(Rebus.Messages.Headers.Express, "rebus-express");
                        }
                    };
                });

                string url = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                // A non-blank URL selects Azure Service Bus; a missing or blank one falls back to
                // MSMQ.
                if (!string.IsNullOrWhiteSpace(url))
                {
                    var compression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    configurer.Options(o =>
                    {
                        // Compression is enabled only when the variable equals "true", ignoring
                        // case.
                        if (!String.IsNullOrEmpty(compression) && String.Compare(compression, @"true", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        }
                        o.UseShortTopicNames();
                    })
                    .Transport(t => t.UseAzureServiceBus(url, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
                    .Start();
                }
                else
                {
                    // Timeouts are kept in memory, so any pending timeouts are lost when the
                    // process stops.
                    configurer.Timeouts(x => x.StoreInMemory())
                    .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                    .Start();
                }

            }
            catch (Exception e)
            {
                _logger.Error("RebusInstaller.Install: " + e.Message, e);
                // Exit code 1 is returned on failure, after the exception is logged.
                Environment.Exit(1);
            }
        }
    }
}
