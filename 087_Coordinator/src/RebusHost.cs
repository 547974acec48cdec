/*
 * Hosts the coordinator process: Main sets log4net context properties from environment variables,
 * then installs every Windsor installer in this assembly. Those installers register the message
 * handlers and startup services, and configure and start the Rebus bus, choosing Azure Service Bus
 * when a connection string is set and MSMQ otherwise. After installation, Main starts each
 * IWantToRunAfterStartingTheBus service and blocks on the console. When Azure Service Bus is used,
 * topic names come from ShortTopicNamesConvention: the type's short name plus an optional
 * environment suffix.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Configuration;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Castle.Windsor.Installer;
using log4net;
using Rebus.Activation;
using Rebus.Config;
using Rebus.Serialization.Json;
using Rebus.Handlers;
using Rebus.Handlers.Reordering;
using Rebus.Retry.Simple;
using Rebus.Compression;
using Rebus.Persistence.InMem;
using Rebus.NHibernate;
using Rebus.Topic;
using Rebus;
using Rebus.CastleWindsor;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.ITOps;
using log4net.Config;
using Dorneno.Kcs.Configuration;
using Rebus.Logging;
using Rebus.Bus;

/// <summary>
/// class to host the coordinator with rebus.
/// </summary>
public class RebusHost
{
    //------------------------------------------------------------
    #region Private Fields

    // the local logger object.
    private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(RebusHost));

    #endregion Private Fields

    //------------------------------------------------------------
    #region Main

    /// <summary>
    /// Configures the Windsor container and starts the services.
    /// </summary>
    /// <param name="args">Arguments</param>
    public static void Main(string[] args)
    {
        try
        {
            GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            // Install runs every installer in this file before it returns, so the bus is already
            // started when the startup services are resolved below.
            IWindsorContainer container = new WindsorContainer().Install(FromAssembly.This());
            IWantToRunAfterStartingTheBus[] allServices = container.ResolveAll<IWantToRunAfterStartingTheBus>();
            foreach (var service in allServices)
            {
                service.Start();
            }

            // Blocks the main thread until input arrives on the console, which keeps the bus
            // workers running.
            Console.Read();
        }
        catch (Exception ex)
        {
            // Startup errors are logged and printed, then Main returns and the process ends.
            _logger.Error(ex);
            Console.WriteLine(ex);
        }
    }
    #endregion Main

    #region Installer
    /// <summary>
    /// Handler installater class
    /// </summary>
    public class HandlerInstaller : IWindsorInstaller
    {
        /// <summary>
        /// Handlers are transient, so each message gets a new instance resolved from the container,
        /// with its constructor dependencies such as IBus injected.
        /// </summary>
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            //Handlers
            container.Register(
                Classes.FromAssembly(Assembly.GetExecutingAssembly())
                    .BasedOn<IHandleMessages>()
                    .WithServiceAllInterfaces()
                    .LifestyleTransient());

            // Handlers from the assembly that contains AuthenticationHandler are registered the
            // same way, so that Rebus can find AuthenticationHandler and order it first.
            Assembly authenticationHandlerAssembly = typeof(AuthenticationHandler).Assembly;

            //AuthenticationHandler
            container.Register(
                Classes.FromAssembly(authenticationHandlerAssembly)
                    .BasedOn<IHandleMessages>()
                    .WithServiceAllInterfaces()
                    .LifestyleTransient());
        }
    }

    /// <summary>
    /// Startup class.
    /// </summary>
    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // These are the services Main resolves and starts. They use Windsor's default
            // singleton lifestyle, so Main gets one instance of each.
            container.Register(
Classes.FromAssembly(Assembly.GetExecutingAssembly())
.BasedOn<IWantToRunAfterStartingTheBus>()
.WithService.AllInterfaces());
        }
    }

    /// <summary>
    /// Rebus installer class.
    /// </summary>
    public class RebusInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            try
            {
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                var rebus = Configure
                .With(new CastleWindsorContainerAdapter(container))
                .Options(o =>
                {
                    // AuthenticationHandler runs before any other handler of the same message.
                    o.SpecifyOrderOfHandlers().First<AuthenticationHandler>();
                    // Workers sets both the number of worker threads and the maximum parallelism,
                    // so each worker handles at most one message at a time.
                    o.SetMaxParallelism(RebusConfigSettings.Workers);
                    o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                    // A message that fails RetryAttempts times is moved to the "error" queue.
                    o.RetryStrategy(
                    "error",   // <-- name of error queue to move to after exhausted retries
                    RebusConfigSettings.RetryAttempts, // <-- number of delivery attempts
                    false, // <-- second level retries disabled
                    int.MaxValue, // <-- max length of the error details header
                    10); // <-- error tracking max age in minutes
                })
                .Logging(l =>
                l.Log4Net())
                .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                .Routing(r => r.TypeBasedRoutingFromAppConfig())
                .Sagas(m => m.StoreInNDb())
                .Events(e =>
                {
                    // Every outgoing message gets the time-to-be-received and express headers
                    // unless TimeToBeReceived is "-1", which skips both.
                    e.BeforeMessageSent += (bus, headers, message, context) =>
                    {
                        if (RebusConfigSettings.TimeToBeReceived != "-1")
                        {
                            headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                            headers.Add("rbs2-express", "rebus-express");
                        }
                    };
                });

                string connectionString = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                // A non-blank connection string selects Azure Service Bus; an empty or whitespace
                // value falls back to MSMQ.
                if (!string.IsNullOrWhiteSpace(connectionString))
                {
                    string enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    rebus.Options(o =>
                    {
                        // Only a case-insensitive "true" enables compression; for example, "TRUE"
                        // enables it and "yes" does not.
                        if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        }

                        o.UseShortTopicNames();
                    })
                        .Transport(t =>
                        {
                            // Renewing the peek lock keeps a message locked to this consumer while
                            // a long-running handler is still processing it.
                            t.UseAzureServiceBus(connectionString, RebusConfigSettings.InputQueue)
                            .AutomaticallyRenewPeekLock();
                        })
                        .Start();
                }
                else
                {
                    // On MSMQ, timeouts are held in memory, so pending deferred messages are lost
                    // when the process stops.
                    rebus.Timeouts(x => x.StoreInMemory())
                    .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                    .Subscriptions(m => m.StoreInNDb())
                    .Start();
                }
            }
            catch (Exception ex)
            {
                // Any configuration failure ends the process with exit code 1, so Main's catch
                // block never sees it.
                _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                Environment.Exit(1);
            }
        }
    }
    #endregion Installer

    #region Interface : IWantToRunAfterStartingTheBus

    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }

    #endregion
}

#region : ShortAndReadableTopicsRebusConfigurationExtensions

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    /// <summary>
    /// Configures Rebus to use short topic names by removing namespace
    /// </summary>
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        // Rebus resolves ITopicNameConvention through this factory, so this convention replaces
        // the default namespace-qualified topic names.
        configurer.Register<ITopicNameConvention>(
            context => new ShortTopicNamesConvention());
    }

    private class ShortTopicNamesConvention : ITopicNameConvention
    {
        /// <summary>
        /// Example: type LockDocumentRequest with environment id "qa" gives
        /// "LockDocumentRequest-qa"; with no environment id, it gives "LockDocumentRequest". Types
        /// with the same short name in different namespaces map to the same topic.
        /// </summary>
        public string GetTopic(Type type)
        {
            string value = type.Name;
            // The environment variable is read again on every call, not cached.
            string environmentName = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(environmentName))
            {
                value = value + "-" + environmentName;
            }

            return value;          
        }
    }
}

#endregion
