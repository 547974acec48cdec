/*
 * Hosts the coordinator as a console process. Main tags log4net output with customer, instance and
 * environment ids from environment variables, then builds a Windsor container from the installers
 * in this assembly. HandlerInstaller registers message handlers, StartupInstaller registers
 * startup classes, and RebusInstaller configures and starts the bus on Azure Service Bus or MSMQ,
 * depending on an environment variable. After installation, Main runs each
 * IWantToRunAfterStartingTheBus and waits on console input to keep the process alive.
 */
using System;
using System.Reflection;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using log4net;
using Rebus.Activation;
using Rebus.Config;
using Rebus.Serialization.Json;
using Rebus.Compression;
using Rebus.Handlers;
using Rebus.Handlers.Reordering;
using Rebus.Retry.Simple;
using Rebus.Topic;
using Rebus.Injection;
using Rebus.NHibernate;
using Rebus.Persistence.InMem;
using Rebus.Logging;
using Castle.Windsor.Installer;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration;

public class RebusHost
{
    private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(RebusHost));
    public static void Main(string[] args)
    {
        try
        {
            // These global properties are set before anything else logs, so every later log entry
            // can carry them.
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            // Installing runs RebusInstaller, which starts the bus inside this call. By the time
            // ResolveAll runs, the bus is already receiving messages.
            var container = new WindsorContainer()
              .Install(FromAssembly.This());
            
            var startups = container.ResolveAll<IWantToRunAfterStartingTheBus>();
            foreach (var s in startups)
            {
                s.Start();
            }
            // Console.Read blocks the main thread while bus workers keep handling messages; once
            // console input arrives, Main returns.
            Console.Read();
        }
        catch (Exception exception)
        {
            // RebusInstaller catches its own failures and exits, so this catch sees errors from
            // the other installers or from the startup classes.
            _logger.Error(exception);
            Console.WriteLine(exception);
        }
    }


    #region Installers

    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // Transient registration under all interfaces gives Rebus a fresh instance for each
            // IHandleMessages<T> a class implements. AppointmentRelatedHandler, for instance, is
            // resolved for each of its four request types.
            container.Register(Classes
                .FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<IHandleMessages>()
                .WithServiceAllInterfaces()
                .LifestyleTransient()
                );
            // Handlers of a second assembly, located through AuthenticationHandler's type, are
            // registered the same way; the handler ordering in RebusInstaller refers to that
            // handler.
            var assembly = typeof(Dorneno.Kcs.Core.ITOps.AuthenticationHandler).Assembly;
            container.Register(Classes.FromAssembly(assembly)
                .BasedOn<IHandleMessages>()
                .WithServiceAllInterfaces()
                .LifestyleTransient()
                );
        }
    }

    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // No lifestyle is given, so startup classes get Windsor's default singleton lifestyle,
            // unlike the transient handlers.
            container.Register(
                Classes.FromAssembly(Assembly.GetExecutingAssembly())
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
                // This runs before any RebusConfigSettings value below, including InputQueue, is
                // read.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                var configRebus = Configure.With(new CastleWindsorContainerAdapter(container))

                    .Options(o =>
                    {
                        // Whenever AuthenticationHandler handles a message, it runs before every
                        // other handler of that message, including LogMessageHandler.
                        o.SpecifyOrderOfHandlers()
                        .First<Dorneno.Kcs.Core.ITOps.AuthenticationHandler>();

                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        // Setting parallelism equal to the worker count allows as many messages in
                        // flight as there are workers.
                        o.SetMaxParallelism(RebusConfigSettings.Workers);
                        // A message that still fails after the configured number of attempts is
                        // moved to the queue named error.
                        o.RetryStrategy("error", RebusConfigSettings.RetryAttempts);
                    })
                    .Logging(l => l.Log4Net())
                    .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())

                    .Sagas(s => s.StoreInNDb())
                    .Events(e => e.BeforeMessageSent += (bus, headers, message, context) =>
                    {
                        // A setting of "-1" sends messages without expiry. Any other value is
                        // added to every outgoing message as its time-to-be-received, together
                        // with the express header.
                        if (RebusConfigSettings.TimeToBeReceived != "-1")
                        {
                            headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                            headers.Add("rbs2-express", "rebus-express");
                        }
                    });

                // A non-blank connection value selects Azure Service Bus; anything else falls back
                // to MSMQ on the same input queue name.
                var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    // No subscription or timeout storage is configured in this branch, because
                    // Azure Service Bus handles both natively.
                    configRebus
                        .Options(o =>
                        {
                            // Compression is enabled only when the variable equals "true" in any
                            // letter case; MessageCompressionSize is the body size threshold
                            // passed to Rebus.
                            if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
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
                    // MSMQ has no native publish/subscribe or deferral, so subscriptions go to the
                    // NDb store and timeouts to memory. Deferred messages therefore do not survive
                    // a restart.
                    configRebus
                        .Timeouts(x => x.StoreInMemory())
                        .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                        .Subscriptions(subscriptionStorage => subscriptionStorage.StoreInNDb())
                        .Start();
                }
            }
            catch (Exception exception)
            {
                _logger.Error("RebusInstaller.Install: " + exception.Message, exception);
                // A bus that fails to start ends the process with exit code 1 after the
                // exception is logged.
                Environment.Exit(1);
            }
        }
    }
    #endregion

    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }
}

/// <summary>
/// Provides Rebus configuration extensions for setting the use of Short and Readable Topics
/// </summary>
public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    /// <summary>
    /// Configures the bus to use short and readable topics
    /// </summary>
    /// <param name="configurer">OptionsConfigurer of Rebus</param>
    // ReSharper disable once InconsistentNaming
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        // Registering this replaces Rebus's default topic name convention for the bus.
        configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    private class ShortTopicNamesConvention : ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            // The topic is the short type name, plus "-" and the environment id when that variable
            // is set. A type named DeleteTaskRequest gives DeleteTaskRequest-e1 with environment
            // id e1, and plain DeleteTaskRequest without it. Types that share a short name in
            // different namespaces map to the same topic.
            var retVal = type.Name;
            var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(environmentId))
            {
                retVal += "-" + environmentId;
            }

            return retVal;
        }
    }
}
