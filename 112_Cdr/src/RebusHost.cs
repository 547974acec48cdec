/*
 * Hosts the service. Main sets log4net global properties from environment variables, builds a
 * Castle Windsor container from every installer in this assembly, then calls Start on each
 * registered IWantToRunAfterStartingTheBus before blocking on console input. RebusInstaller
 * configures and starts the Rebus bus while the container is being installed, so the bus is
 * already running when those Start calls happen. HandlerInstaller and StartupInstaller register
 * message handlers and startup hooks, and the bus resolves handlers through the Windsor adapter.
 */
using log4net;
using log4net.Util;
using Rebus.Activation;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Log4Net;
using Rebus.Routing;
using Rebus.NHibernate;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
using Rebus.Sagas;
using Rebus.Serialization.Json;
using Rebus.Msmq;
using System;
using Castle.Windsor;
using Castle.Windsor.Installer;
using Castle.MicroKernel.Registration;
using System.Reflection;
using Dorneno.Kcs.Configuration;
using Rebus.Handlers;
using Rebus.Handlers.Reordering;
using Rebus.Subscriptions;
using Rebus.Transport;
using Rebus.Timeouts;
using Dorneno.Kcs.Core.Global;
using System.Linq;

public class RebusHost
{
    static readonly log4net.ILog _logger = LogManager.GetLogger(typeof(RebusHost));


    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, global::Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // Handlers come from two assemblies: this one and the one holding
            // AuthenticationHandler. The transient lifestyle gives each resolution a new handler
            // instance, so handler fields are not shared between messages.
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly()).BasedOn<IHandleMessages>().WithServiceAllInterfaces().LifestyleTransient());
            Assembly executingAssembly = typeof(Dorneno.Kcs.Core.ITOps.AuthenticationHandler).Assembly;
            container.Register(Classes.FromAssembly(executingAssembly).BasedOn<IHandleMessages>().WithServiceAllInterfaces().LifestyleTransient());
        }
    }
    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, global::Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // These registrations use Windsor's default lifestyle, singleton, unlike the transient
            // handlers.
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly()).BasedOn<IWantToRunAfterStartingTheBus>().WithService.AllInterfaces());
        }
    }
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }
    public class RebusInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, global::Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            try
            {
                // This runs before any RebusConfigSettings value is read below, so queue settings
                // are already updated when the transport reads InputQueue.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                // Nothing runs until Start is called in one of the branches below. The handler
                // order puts AuthenticationHandler ahead of every other handler for each message,
                // sagas are stored with StoreInNDb, and TypeNameHandling.All means the receiving
                // side must be able to load every type named in the payload.
                var configurer = Configure.With(new CastleWindsorContainerAdapter(container))
                                        .Options(e => e.SpecifyOrderOfHandlers()
                                                    .First<Dorneno.Kcs.Core.ITOps.AuthenticationHandler>()) // this dude needs to be first in the pipeline
                                                    .Options(o =>
                                                    {
                                                        // The same Workers setting sets both the worker
                                                        // count and the parallelism cap. Messages that fail
                                                        // all RetryAttempts deliveries are moved to the
                                                        // "error" queue.
                                                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                                                        o.SetMaxParallelism(RebusConfigSettings.Workers);
                                                        o.RetryStrategy("error",
                                                                            maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                                                    })
                                                .Logging(l => l.Log4Net())
                                                // Rebus 8 serializes with System.Text.Json by default; the messages carry their types.
                                                .Serialization(sz => sz.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                                                .Sagas(m => m.StoreInNDb())
                                                .Routing(r => r.TypeBasedRoutingFromAppConfig())
                                                .Events(e =>
                                                {
                                                    e.BeforeMessageSent +=
                                                    (bus, headers, message, context) =>
                                                    {
                                                        // The value "-1" switches this off. Any other value
                                                        // is added as the time-to-be-received header,
                                                        // together with the express header, on every
                                                        // outgoing message.
                                                        if (RebusConfigSettings.TimeToBeReceived != "-1")
                                                        {
                                                            headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                                            headers.Add("rbs2-express", "rebus-express");
                                                        }
                                                    };
                                                });

                var serviceBusUrl = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                // A non-blank service bus URL selects Azure Service Bus; otherwise MSMQ is used,
                // with in-memory timeouts and NDb-stored subscriptions.
                if (!string.IsNullOrWhiteSpace(serviceBusUrl))
                {
                    string enableCompression = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    configurer.Options(o =>
                    {
                        // Compression is turned on only when the flag equals "True", ignoring
                        // case, and MessageCompressionSize is passed as the size argument to
                        // EnableCompression.
                        if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, bool.TrueString, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        }
                        // From here on, topic names come from ShortTopicNamesConvention.
                        o.UseShortTopicNames();
                    })
                    .Transport(t => t.UseAzureServiceBus(serviceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock()
                                     )
                    .Start();
                }
                else
                {
                    // Timeouts kept in memory do not survive a process restart.
                    configurer.Timeouts(x => x.StoreInMemory())
                            .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                            .Subscriptions(m => m.StoreInNDb())
                            .Start();
                }
            }
            catch (Exception ex)
            {
                _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                // Any configuration failure ends the process with exit code 1.
                Environment.Exit(1);
            }
        }
    }

    public static void Main(string[] args)
    {
        try
        {
            // These properties are set before any component is built, so log entries written
            // during installation can already carry them.
            GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            var windsorContainer = new WindsorContainer()
                .Install(new[]
                {
            FromAssembly.This()
            });
            var stuffToRun = windsorContainer.ResolveAll<IWantToRunAfterStartingTheBus>();
            foreach (var startable in stuffToRun)
            {
                startable.Start();
            }
            // Console.Read keeps the process, and with it the bus, alive until input arrives.
            Console.Read();
        }
        catch (Exception ex)
        {
            _logger.Error(ex);
            Console.WriteLine(ex);
        }
    }
}
