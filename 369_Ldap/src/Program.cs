/*
 * Hosts this assembly's message handlers on a Rebus bus inside a console process. Main tags the
 * log4net global context with values from environment variables, then builds a Castle Windsor
 * container. The container's installers register every handler and startup task and configure and
 * start the bus, after which Main runs each startup task and blocks on console input. The bus uses
 * Azure Service Bus when a connection URL variable is set, and otherwise MSMQ with in-memory
 * timeouts. Messages are sent as JSON with embedded type names, and topic names are shortened to
 * the type name plus an environment suffix.
 */
using ILog = log4net.ILog;
using Castle.Core;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Castle.Windsor.Installer;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Users.Ldap;
using Rebus.Config;
using Rebus.Logging;
using Rebus.Persistence.InMem;
using System;
using log4net;
using System.Reflection;
using Dorneno.Kcs.Core.Global;
using Rebus.Compression;
using System.Configuration;
using Rebus.Exceptions;
using Rebus.Retry.Simple;

public class RebusHost
{
    /// <summary>
    /// The global logging properties are set before the container is built, so they already exist
    /// when any component logs. The container install also starts the bus, and only after that do
    /// the startup tasks run.
    /// </summary>
    public static void Main(string[] args)
    {
        try
        {
            //https://github.com/rebus-org/Rebus/wiki/Logging
            //https://github.com/rebus-org/Rebus.Log4Net
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            // FromAssembly.This() runs the IWindsorInstaller types found in this assembly,
            // including the three nested below, and RebusInstaller starts the bus during this
            // call.
            var container = new WindsorContainer().Install(FromAssembly.This());

            // Resolves the components registered by StartupInstaller; when none are registered the
            // loop does nothing.
            var startupTasks = container.ResolveAll<IWantToRunAfterStartingTheBus>();
            foreach (var task in startupTasks)
            {
                task.Start();
            }

            // Blocks the main thread until a character is read from standard input, which keeps
            // the process and its bus workers running.
            System.Console.Read();
        }
        catch (Exception ex)
        {
            // Errors are logged and also written to the console, and Main then returns.
            _logger.Error(ex);
            System.Console.WriteLine(ex);
        }
    }

    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    /// <summary>
    /// Components that implement this run once the bus is up; Main calls Start on each of them
    /// after the container is installed.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }

    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // Registers each message handler type under all its interfaces with a transient
            // lifestyle, so every resolution builds a fresh instance, such as a CacheUsersHandler
            // with its IBus.
            container.Register(Classes
                .FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<Rebus.Handlers.IHandleMessages>()
                .WithService.AllInterfaces()
                .LifestyleTransient());
        }
    }

    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // No lifestyle is given here, so Windsor's default singleton lifestyle applies to
            // startup tasks.
            container.Register(Classes
                .FromAssembly(Assembly.GetExecutingAssembly())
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
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                var configure = Configure.With(new CastleWindsorContainerAdapter(container))
                                        .Options(o =>
                                        {
                                            //To set the total thread count of the service bus process
                                            o.SetNumberOfWorkers(RebusConfigSettings.Workers);

                                            // Both the worker count and the maximum parallelism
                                            // come from Workers, which caps how many messages are
                                            // handled at once.
                                            o.SetMaxParallelism(RebusConfigSettings.Workers);

                                            //Set number of retries for a failed message, when it goes to the error queue
                                            o.RetryStrategy("error", RebusConfigSettings.RetryAttempts);
                                        })
                                        .Logging(l => l.Log4Net())
                                        .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                                        .Routing(r => r.TypeBasedRoutingFromAppConfig())
                                        .Events(e => e.BeforeMessageSent += (bus, headers, message, context) =>
                                        {
                                            // Unless TimeToBeReceived is the string "-1", every
                                            // outgoing message gets a time-to-be-received header
                                            // with that value and an express header.
                                            if (RebusConfigSettings.TimeToBeReceived != "-1")
                                            {
                                                headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                                headers.Add("rbs2-express", "rebus-express");
                                            }
                                        });


                string serviceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                // A non-blank service bus URL selects Azure Service Bus with peek-lock renewal and
                // the queue name from InputQueue; otherwise the MSMQ branch below is used.
                if (!string.IsNullOrWhiteSpace(serviceBusUrl))
                {
                    string enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");

                    configure.Options(o =>
                    {
                        // Compression is enabled only when the flag equals "true" ignoring case,
                        // and MessageCompressionSize is passed to Rebus as the size threshold.
                        if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        }

                        // Installs the topic naming convention defined at the end of this file,
                        // and does so for this transport only.
                        o.UseShortTopicNames();

                    })
                    .Transport(t => t.UseAzureServiceBus(serviceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
                    .Start();
                }
                else
                {
                    // On MSMQ, deferred messages such as the handler's rescheduled
                    // CacheUsersRequest are held by an in-memory timeout store, so they last only
                    // as long as this process.
                    configure.Timeouts(x => x.StoreInMemory()).Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue)).Start();
                }
            }
            catch (Exception ex)
            {
                _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                // Exit code 1 is used on failure, after the exception is logged.
                Environment.Exit(1);
            }
        }
    }

}
public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    /// <summary>
    /// Registers ShortTopicNamesConvention as Rebus's topic name convention.
    /// </summary>
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        configurer.Register<Rebus.Topic.ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    private class ShortTopicNamesConvention : Rebus.Topic.ITopicNameConvention
    {
        /// <summary>
        /// The topic is the simple type name, plus "-" and the environment id when that is set; for
        /// example, ConfigurationUpdated with id dev gives ConfigurationUpdated-dev. The namespace
        /// is dropped, so two types with the same simple name share a topic.
        /// </summary>
        public string GetTopic(Type type)
        {
            string _topicName = type.Name;
            string env = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            if (!string.IsNullOrEmpty(env))
            {
                _topicName = _topicName + "-" + env;
            }

            return _topicName;
        }
    }
}
