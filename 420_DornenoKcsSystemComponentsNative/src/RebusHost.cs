/*
 * Hosts the message bus as a console process. Main tags log4net output with the customer, instance
 * and environment ids, then installs every Windsor installer in this assembly. The installers
 * register message handlers from this assembly and from the one holding AuthenticationHandler,
 * register startup tasks, and configure and start the Rebus bus during installation. Main then
 * resolves and runs each startup task and blocks on Console.Read to keep the process alive.
 */
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using Castle.Windsor.Installer;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.ITOps;
using log4net;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Serialization.Json;
using Rebus.Handlers.Reordering;
using Rebus.NHibernate;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
using System;
using System.Reflection;

public class RebusHost
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));
    /// <summary>
    /// Any exception during setup is logged and written to the console, after which Main returns
    /// and the process ends.
    /// </summary>
    public static void Main(string[] args)
    {
        try
        {
            //Add Azure Customer info for logging
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            // Installation finishes, including starting the bus, before the startup tasks are
            // resolved on the next line.
            var container = new WindsorContainer().Install(FromAssembly.This());
            var handlers = container.ResolveAll<IWantToRunAfterStartingTheBus>();
            foreach (var startupTask in handlers)
            {
                startupTask.Start();
            }
            // Blocks until console input arrives; without it the process would exit as soon as
            // startup finished.
            Console.Read();
        }
        catch (Exception ex)
        {
            _logger.Error(ex);
            Console.WriteLine(ex);
        }
    }
    /// <summary>
    /// Registers every IHandleMessages implementation from this assembly and from
    /// AuthenticationHandler's assembly. Registration is transient, so each message gets a fresh
    /// handler instance, and covers all interfaces, so one class can serve several message types.
    /// </summary>
    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly()).BasedOn(typeof(Rebus.Handlers.IHandleMessages)).WithServiceAllInterfaces().LifestyleTransient());
            Assembly itOpsAssembly = typeof(AuthenticationHandler).Assembly;
            container.Register(Classes.FromAssembly(itOpsAssembly).BasedOn(typeof(Rebus.Handlers.IHandleMessages)).WithServiceAllInterfaces().LifestyleTransient());
        }
    }

    /// <summary>
    /// Registers startup tasks under every interface they implement, with Windsor's default
    /// singleton lifestyle.
    /// </summary>
    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn(typeof(IWantToRunAfterStartingTheBus)).WithService.AllInterfaces());
        }
    }

    /// <summary>
    /// Chooses Azure Service Bus or MSMQ based only on whether the service bus URL environment
    /// variable is non-blank.
    /// </summary>
    public class RebusInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            try
            {
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                var rebusConfigurer = Configure.With(new CastleWindsorContainerAdapter(container))
                    .Options(o =>
                        {
                            // AuthenticationHandler runs before any other handler for the same
                            // message.
                            o.SpecifyOrderOfHandlers().First<AuthenticationHandler>();
                            // The same worker count bounds parallelism, so at most that many
                            // messages are handled at once.
                            o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                            o.SetMaxParallelism(RebusConfigSettings.Workers);
                            // After RetryAttempts failed deliveries a message moves to the 'error'
                            // queue.
                            o.RetryStrategy("error", RebusConfigSettings.RetryAttempts);
                        })
                    .Logging(l => l.Log4Net())
                    .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())
                    .Sagas(m => m.StoreInNDb())
                    .Events(e =>
                    {
                        e.BeforeMessageSent += (bus, headers, message, context) =>
                        {
                            // The value '-1' turns the header off; any other value is added,
                            // together with the express header, to every outgoing message.
                            if (RebusConfigSettings.TimeToBeReceived != "-1")
                            {
                                headers.Add(Rebus.Messages.Headers.TimeToBeReceived, RebusConfigSettings.TimeToBeReceived);
                                headers.Add("rbs2-express", "rebus-express");
                            }
                        };
                    });
                string azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    string enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    rebusConfigurer
                        .Options(o =>
                        {
                            // Compression is on only for a case-insensitive 'true', and
                            // MessageCompressionSize is the body size above which Rebus
                            // compresses.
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
                    // In-memory timeouts do not survive a restart, so deferred messages such as
                    // the ten-minute migration request are lost if the process stops first.
                    rebusConfigurer
                        .Timeouts(t => t.StoreInMemory())
                        .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                        .Subscriptions(m => m.StoreInNDb())
                        .Start();
                }
            }
            catch (Exception ex)
            {
                _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                // Exits with a non-zero code on failure, and the full exception, including the
                // stack trace, is logged.
                Environment.Exit(1);
            }
        }
    }

    /// <summary>
    /// Contract for startup tasks; Main calls Start on each resolved implementation once the
    /// container, and so the bus, is up.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }
}
