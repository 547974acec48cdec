/*
 * Hosts the endpoint as a console process. Main stamps log4net global properties from environment
 * variables and installs every Windsor installer in the assembly. These installers register
 * handlers and startup tasks and configure and start Rebus. Main then runs each resolved startup
 * task and waits on Console.Read. The bus uses Azure Service Bus when its URL variable is set, and
 * MSMQ with in-memory timeouts otherwise. A failed bus start ends the process with exit code 1.
 * Topic names are the message type name plus the environment id.
 */
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Castle.Windsor.Installer;
using Dorneno.Kcs.Core.Global;
using log4net;
using ILog = log4net.ILog;
using Rebus.Bus;
using Rebus.CastleWindsor;
using Rebus.Config;
using Rebus.Handlers;
using System;
using System.Reflection;
using Castle.MicroKernel;
using Castle.MicroKernel.SubSystems.Configuration;
using Rebus.Activation;
using Rebus.Compression;
using Rebus.Logging;
using Rebus.Messages;
using Rebus.Routing;
using Rebus.Transport;
using Dorneno.Kcs.Configuration;
using Rebus.Persistence.InMem;
using Rebus.Pipeline;
using Rebus.Retry.Simple;
using Rebus.Timeouts;
using Rebus.Topic;

public class RebusHost
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    public static void Main(string[] args)
    {
        try
        {
            // These values become available to log4net layouts as properties, for example
            // %property{CustomerId}.
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            // RebusInstaller starts the bus inside Install, so the bus is already running when the
            // startup tasks below are called.
            var container = new WindsorContainer().Install(FromAssembly.This());
            foreach (var runAfterStartup in container.ResolveAll<IWantToRunAfterStartingTheBus>())
            {
                runAfterStartup.Start();
            }

            // This keeps the process alive while the workers handle messages. If standard input is
            // closed, Read returns -1 at once and Main ends.
            System.Console.Read();


        }
        catch (Exception ex)
        {
            // Exceptions are logged and printed, and Main then returns normally. Failures during
            // bus setup never reach here because they call Environment.Exit.
            _logger.Error(ex);
            System.Console.WriteLine(ex);
        }
    }

    // this is our own thing (not part of Rebus)
    public interface IWantToRunAfterStartingTheBus
    {
        /// <summary>
        /// Start is called synchronously on the main thread, once for each registered
        /// implementation.
        /// </summary>
        void Start();
    }

    public class HandlerInstaller : IWindsorInstaller
    {
        /// <summary>
        /// With the transient lifestyle, each resolution creates a new handler instance.
        /// </summary>
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // register all handler in this assembly
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<IHandleMessages>()
                .WithService.AllInterfaces()
                .LifestyleTransient());
        }
    }

    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // No lifestyle is given, so Windsor's default singleton applies to the startup tasks.
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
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
                // This runs before any RebusConfigSettings value below is read.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                //Configure instance of rebus
                var busConfigure = Configure.With(new CastleWindsorContainerAdapter(container))
                    .Options(o =>
                    {
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        // Setting parallelism equal to the worker count caps concurrent messages
                        // at Workers. A handler blocked in Thread.Sleep holds one of those slots.
                        o.SetMaxParallelism(RebusConfigSettings.Workers);
                        // After RetryAttempts failures a message moves to the "error" queue. The
                        // false argument turns off second-level retries.
                        o.RetryStrategy("error", RebusConfigSettings.RetryAttempts, false);
                    })
                    .Logging(l => l.Log4Net())
                    .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())
                    .Events(e =>
                    {
                        e.BeforeMessageSent += (bus, headers, message, context) =>
                        {
                            // The value "-1" turns this off. Any other value adds a
                            // time-to-be-received header and an express header to every outgoing
                            // message.
                            if (RebusConfigSettings.TimeToBeReceived != "-1")
                            {
                                headers.Add(Headers.TimeToBeReceived, RebusConfigSettings.TimeToBeReceived);
                                headers.Add(Headers.Express, "rebus-express");
                            }
                        };
                    });

                // A non-empty URL selects Azure Service Bus, and the early return skips the MSMQ
                // setup.
                var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    busConfigure
                        .Options(o =>
                        {
                            // Compression is on only when the variable equals "true", ignoring
                            // case. MessageCompressionSize is passed to EnableCompression.
                            if (!string.IsNullOrEmpty(enableCompression) && (string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0))
                            {
                                o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                            }
                            o.UseShortTopicNames();
                        })
                        .Transport(t =>
                        {
                            // Renewing the peek lock keeps long-running handling from losing the
                            // message lock.
                            t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue)
                                .AutomaticallyRenewPeekLock();
                        })
                        .Start();
                    return;
                }

                // MSMQ is paired with in-memory timeout storage, so deferred messages are lost
                // when the process stops.
                busConfigure.Timeouts(x => x.StoreInMemory())
                .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                .Start();

            }
            catch (System.Exception ex)
            {
                // The bus cannot start, so the process ends here with exit code 1.
                _logger.Error($"{nameof(RebusInstaller)}.{nameof(Install)}: {ex.Message}", ex);
                // Exit(1) ends the process from inside container installation, so the catch in
                // Main never sees this failure.
                System.Environment.Exit(1);
            }
        }
    }
}

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    /// <summary>
    /// This registration replaces Rebus's default topic naming convention.
    /// </summary>
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention : ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            // For example, AuthenticationRequest with environment id 42 gives
            // "AuthenticationRequest-42", and with no id just "AuthenticationRequest". Types with
            // the same simple name in different namespaces get the same topic.
            var account = type.Name;

            var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            if (!string.IsNullOrEmpty(environmentId))
            {
                account = account + "-" + environmentId;
            }

            return account;
        }
    }
}
