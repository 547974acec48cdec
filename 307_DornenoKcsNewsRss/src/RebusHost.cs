/*
 * Hosts the handlers of this assembly on a Rebus bus. Main puts environment ids into the log4net
 * global context, then builds a Windsor container from every installer in the assembly. Those
 * installers register the handlers and the startup jobs and configure and start the bus. After
 * that, Main runs each startup job and blocks on console input to keep the process alive. The bus
 * uses Azure Service Bus when a service bus URL is present in the environment and MSMQ otherwise.
 * On Azure, topics are named after the message type, with the environment id appended when one is
 * set.
 */
using System;
using System.Reflection;

using log4net;
using Rebus.Activation;
using Rebus.Config;
using Rebus.Serialization.Json;
using Rebus.AzureServiceBus;
using Rebus.Compression;
using Rebus.Events;
using Rebus.Injection;
using Rebus.Log4Net;
using Rebus.Messages;
using Rebus.Persistence.InMem;
using Rebus.Pipeline;
using Rebus.Retry.Simple;
using Rebus.Routing;
using Rebus.Topic;
using Rebus.Transport;
using Rebus.XmlConfig;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration;
using Castle.Windsor;
using Castle.Windsor.Installer;
using Castle.MicroKernel.Registration;
using Rebus.Handlers;

/// <summary>
/// Provides functionality of the Hub.
/// </summary>
public class RebusHost
{
    /// <summary>
    /// The _logger
    /// </summary>
    private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(RebusHost));

    /// <summary>
    /// Entry point that installs the container and runs the startup jobs.
    /// </summary>
    /// <param name="args">The args.</param>
    public static void Main(string[] args)
    {
        try
        {
            // These log4net global properties are set before anything else logs, so every later
            // log event can carry them.
            GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            // Installing from this assembly runs all three installer classes below; RebusInstaller
            // configures and starts the bus as part of this call.
            var container = new WindsorContainer().Install(FromAssembly.This());
            // The bus is running once Install returns, so the startup jobs resolved here run after
            // it.
            var startupjobs = container.ResolveAll<IWantToRunAfterStartingTheBus>();
            foreach (var startupjob in startupjobs)
            {
                // Jobs start one after another on this thread; an exception from one skips the
                // rest and lands in the catch below.
                startupjob.Start();
            }

            // Blocks the main thread so the process, and with it the bus workers, keeps running
            // until console input arrives.
            Console.Read();
        }
        catch (Exception e)
        {
            _logger.Error(e);
            Console.WriteLine(e);
        }
    }

    /// <summary>
    /// Installer for the handler
    /// </summary>
    public class HandlerInstaller : IWindsorInstaller
    {
        /// <summary>
        /// Registers every class deriving from IHandleMessages, which covers the generic handler
        /// interfaces, under all its interfaces as transient, so each resolution gives a new
        /// handler.
        /// </summary>
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            container.Register(Classes
                .FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<IHandleMessages>()
                .WithService.AllInterfaces()
                .LifestyleTransient()
                );
        }
    }

    /// <summary>
    /// Installer for the startup classes that need to be run after the bus has been put online
    /// </summary>
    public class StartupInstaller : IWindsorInstaller
    {
        /// <summary>
        /// No lifestyle is given, so Windsor's default singleton applies and each startup job is
        /// created once.
        /// </summary>
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            container.Register(Classes
                .FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<IWantToRunAfterStartingTheBus>()
                .WithService.AllInterfaces()
            );
        }
    }

    /// <summary>
    /// Rebus configuration for the Hub
    /// </summary>
    public class RebusInstaller : IWindsorInstaller
    {
        /// <summary>
        /// Any exception while configuring or starting the bus ends the process through the catch
        /// below.
        /// </summary>
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            try
            {
                // Runs before the bus settings below read RebusConfigSettings, including
                // InputQueue.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                var configurer = Configure.With(new CastleWindsorContainerAdapter(container))
                    .Options(o =>
                    {
                        // The worker count and the parallelism limit are both set from the same
                        // setting, so no more messages run at once than there are workers.
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        o.SetMaxParallelism(RebusConfigSettings.Workers);
                        // A failing message is retried RetryAttempts times and then moved to the
                        // queue named "error".
                        o.RetryStrategy("error", RebusConfigSettings.RetryAttempts);
                    })
                    .Logging(l => l.Log4Net())
                    // Rebus 8 serializes with System.Text.Json by default; the messages carry their types.
                    .Serialization(sz => sz.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())
                    .Events(e =>
                    {
                        // Runs for every outgoing message from this bus.
                        e.BeforeMessageSent += (bus, headers, message, context) =>
                        {
                            // A TimeToBeReceived of "-1" turns off both headers; any other value
                            // adds the time-to-live header and marks the message as express.
                            if (RebusConfigSettings.TimeToBeReceived != "-1")
                            {
                                headers.Add(Headers.TimeToBeReceived, RebusConfigSettings.TimeToBeReceived);
                                headers.Add(Headers.Express, "rebus-express");
                            }
                        };
                    });


                // A missing or whitespace-only URL selects the MSMQ branch below.
                string azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    configurer.Options(o =>
                    {
                        // Compression is on only for a case-insensitive "true", so "TRUE" enables
                        // it and an empty or other value leaves it off.
                        if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression,"true",StringComparison.OrdinalIgnoreCase)==0)
                        {
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        }
                        // Replaces Rebus' topic naming with ShortTopicNamesConvention below.
                        o.UseShortTopicNames();
                    })
                    .Transport(t =>
                    {
                        // The peek lock is renewed while a handler runs, so long-running handlers
                        // keep their lock on the message.
                        t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue)
                        .AutomaticallyRenewPeekLock();
                    })
                    .Start();
                }
                else
                {
                    // Timeouts are held in process memory on this path, so deferred messages do
                    // not survive a restart.
                    configurer.Timeouts(x => x.StoreInMemory())
                        .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                        .Start();
                }
            }
            catch (Exception e)
            {
                _logger.Error("RebusInstaller.Install: " + e.Message, e);
                // Exits with code 1 after logging, so a failed bus start ends the process before
                // any startup job runs.
                Environment.Exit(1);
            }
        }
    }

    ///<summary>
    /// Interface for a class that will run after the Rebus bus is loaded in the Rebus Host
    ///</summary>
    public interface IWantToRunAfterStartingTheBus
    {
        /// <summary>
        /// Called once per job by Main, after the bus has started.
        /// </summary>
        void Start();
    }
}

/// <summary>
/// Adds a topic naming convention to Rebus options; it is used only in the Azure Service Bus
/// branch.
/// </summary>
public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        // Registered as a factory, so Rebus builds the convention when it resolves
        // ITopicNameConvention.
        configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention : ITopicNameConvention
    {
        /// <summary>
        /// The environment id is read on every call, not cached.
        /// </summary>
        public string GetTopic(Type type)
        {
            string topicName = type.Name;
            var envoironmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if(!string.IsNullOrEmpty(envoironmentId))
            {
                // For a type named SearchNewsRequest and environment id "prod" this gives
                // "SearchNewsRequest-prod"; with no id it stays "SearchNewsRequest".
                topicName = topicName + "-" + envoironmentId;
            }
            return topicName;
        }
    }
}
