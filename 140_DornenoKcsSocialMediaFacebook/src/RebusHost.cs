/*
 * Console entry point for the service. It builds a Castle Windsor container from this assembly's
 * installers, and one installer configures and starts the Rebus bus during that step. It then
 * starts every registered startup runner and blocks on console input. Bus settings select Azure
 * Service Bus when its environment variable is set, and otherwise fall back to MSMQ with in-memory
 * timeouts. A topic convention appends the environment id to each message type name.
 */
#region Using Directives

using System;
using System.Reflection;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using Castle.Windsor.Installer;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using log4net;
using LogManager = log4net.LogManager;

using Rebus.Activation;
using Rebus.Bus;
using Rebus.CastleWindsor;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Serialization.Json;
using Rebus.Handlers;
using Rebus.Messages;
using Rebus.Persistence.InMem;
using Rebus.Topic;
using Rebus.Pipeline;
using Rebus.Routing;
using Rebus.Retry.Simple;

#endregion

public class RebusHost
{
    /// <summary>
    /// Static and shared: the nested RebusInstaller logs through it.
    /// </summary>
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));
    public static void Main(string[] args)
    {
        try
        {
            // Set up log4net context properties
            GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable(
                "ALDEVIK_CustomerId");
            GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable(
                "ALDEVIK_InstanceId");
            GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable(
                "ALDEVIK_EnvironmentId");

            // Runs every IWindsorInstaller in this assembly; the bus is started inside
            // RebusInstaller during this call.
            var container = new WindsorContainer().Install(FromAssembly.This());

            // Runners are resolved only after installation, so they run against the already
            // configured container.
            var startupRunners = container.ResolveAll<IWantToRunAfterStartingTheBus>();

            foreach (var startupRunner in startupRunners)
            {
                startupRunner.Start();
            }
            // Blocks the main thread to keep the process and its bus workers alive; once input
            // arrives, Main returns.
            System.Console.Read();
        }
        catch (Exception e)
        {
            // Startup failures are logged and printed to the console, and then Main ends.
            _logger.Error(e);
            System.Console.WriteLine(e);
        }

    }

    public class RebusInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            try
            {
                // Runs before any RebusConfigSettings value below is read.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                var configurer = Configure
                    .With(new CastleWindsorContainerAdapter(container))

                    .Options(o =>
                    {
                        // Worker count and maximum parallelism are set to the same configured
                        // value.
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        o.SetMaxParallelism(RebusConfigSettings.Workers);
                        // A message that fails RetryAttempts deliveries is moved to the "error"
                        // queue.
                        o.RetryStrategy("error", RebusConfigSettings.RetryAttempts);
                    })
                    .Logging(l => l.Log4Net())
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())
                    .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Events(e => e.BeforeMessageSent += (bus, headers, message, context) =>
                    {
                        // The value "-1" turns this off. Any other value is added as the
                        // time-to-be-received header on every outgoing message, together with the
                        // express header.
                        if (RebusConfigSettings.TimeToBeReceived != "-1")
                        {
                            headers.Add(Headers.TimeToBeReceived, RebusConfigSettings.TimeToBeReceived);
                            headers.Add(Headers.Express, "rebus-express");
                        }
                    });


                // check if Azure service bus settings available in environment variable
                var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable(
                "ALDEVIK_AzureServiceBusUrl");

                // A blank or missing variable selects the MSMQ branch.
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable(
                        "ALDEVIK_EnableMessageCompression");

                    configurer.Options(o =>
                    {
                        // Compression is enabled only when the variable equals "true" ignoring
                        // case, with MessageCompressionSize as the threshold.
                        if (!string.IsNullOrEmpty(enableCompression)
                            && String.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        }
                        o.UseShortTopicNames();
                    })
                    .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
                    .Start();
                }
                else
                {
                    // Timeouts are held in memory, so deferred messages are lost when the process
                    // stops.
                    configurer.Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                    .Timeouts(x => x.StoreInMemory())
                    .Start();
                }
            }
            catch (Exception ex)
            {
                RebusHost._logger.Error($"RebusInstaller.Install: " + ex.Message, ex);
                // Exits with code 1 on failure, so a supervisor reading the exit code sees a
                // failed stop.
                Environment.Exit(1);
            }
        }
    }

    /// <summary>
    /// Registers every message handler in this assembly as transient, so each message gets a new
    /// handler instance.
    /// </summary>
    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<IHandleMessages>()
                .WithService.AllInterfaces()
                .LifestyleTransient());
        }
    }

    /// <summary>
    /// Implementations are found by StartupInstaller, and each one's Start is called by Main after
    /// the container is installed.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        /// <summary>
        /// Runs when the bus has started and is ready to process messages
        /// </summary>
        void Start();
    }

    /// <summary>
    /// No lifestyle is given here, so Windsor's default singleton lifestyle applies.
    /// </summary>
    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<IWantToRunAfterStartingTheBus>()
                .WithService.AllInterfaces());
        }
    }
}

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        // Replaces the topic name convention for this bus configuration.
        configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention : ITopicNameConvention
    {
        /// <summary>
        /// Uses Type.Name without the namespace. Type Foo with environment id "qa" becomes
        /// "Foo-qa", and same-named types from different namespaces share one topic.
        /// </summary>
        public string GetTopic(Type type)
        {
            var topicName = type.Name;
            string environmentID = EnvironmentVariablesManager.GetEnvironmentVariable(
                "ALDEVIK_EnvironmentId");

            if (!string.IsNullOrEmpty(environmentID))
            {
                topicName = string.Concat(topicName, '-', environmentID);
            }

            return topicName;
        }
    }
}
