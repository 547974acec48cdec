/*
 * Hosts the ticket message handlers in a console process on a Rebus bus wired through Castle
 * Windsor. Main stamps three environment values onto the log4net global context, then installs the
 * Windsor installers of this assembly: one registers message handlers, one registers startup
 * tasks, and one configures and starts the bus. After installation Main resolves and starts the
 * post-startup tasks, then blocks on console input to keep the process running.
 */
using System;
using System.Linq;
using System.Reflection;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using log4net;
using Rebus.Config;
using Rebus.CastleWindsor;
using Rebus.Handlers;
using Rebus.Log4Net;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
using Rebus.NHibernate;
using Rebus.AzureServiceBus;
using Rebus.Compression;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.ITOps;
using Rebus.Routing;
using Rebus.Handlers.Reordering;
using Rebus.Sagas;
using Rebus.Subscriptions;
using Rebus.Timeouts;
using Rebus.Topic;
using Rebus.Transport;
using Rebus.Serialization.Json;

/// <summary>
/// Summary description for RebusHost.
/// </summary>
public class RebusHost
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    public static void Main(string[] args)
    {
        try
        {
            // Set before anything else, so the customer, instance and environment ids are
            // available as log4net global properties to later log lines, including those written
            // while the bus is configured.
            GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager
              .GetEnvironmentVariable("ALDEVIK_CustomerId");
            GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager
              .GetEnvironmentVariable("ALDEVIK_InstanceId");
            GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager
              .GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            // Installation runs RebusInstaller, which starts the bus, so the bus is already
            // running when the post-startup tasks below are resolved.
            var container =
                new WindsorContainer().Install(Castle.Windsor.Installer.FromAssembly.This());
            var postStartupTasks = container.ResolveAll<IWantToRunAfterStartingTheBus>();
            foreach (var postStartupTask in postStartupTasks)
            {
                postStartupTask.Start();
            }

            // Blocks until a character is read from standard input; returning from Main ends the
            // process.
            System.Console.Read();
   
        }
        catch (Exception e)
        {
            // Failures during installation or startup are written both to the log and to the
            // console.
            _logger.Error(e);
            Console.WriteLine(e);
        }
    }

    /// <summary>
    /// Implemented by classes that must run once the bus is up; StartupInstaller registers them and
    /// Main calls Start on each one.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }

    /// <summary>
    /// Summary description for HandlerInstaller.
    /// </summary>
    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // Handlers come from this assembly and from the assembly that contains
            // AuthenticationHandler. Each is transient, so a new instance, with its
            // constructor-injected bus, is created every time it is resolved.
            container.Register(Classes
                       .FromAssembly(Assembly.GetExecutingAssembly())
                       .BasedOn<IHandleMessages>()
                       .WithServiceAllInterfaces().LifestyleTransient());
            var entitiesAssembly = typeof (AuthenticationHandler).Assembly;
            container.Register(Classes
                       .FromAssembly(entitiesAssembly)
                       .BasedOn<IHandleMessages>()
                       .WithServiceAllInterfaces().LifestyleTransient());
        }
    }

    /// <summary>
    /// Summary description for StartupInstaller.
    /// </summary>
    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            container.Register(Classes
                       .FromAssembly(Assembly.GetExecutingAssembly())
                       .BasedOn<IWantToRunAfterStartingTheBus>()
                       .WithService.AllInterfaces());
        }
    }

    /// <summary>
    /// Summary description for RebusInstaller.
    /// </summary>
    public class RebusInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            try
            {
                // Queue names are adjusted with the environment id before the input queue setting
                // is read below.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                var configurer = Configure.With(new CastleWindsorContainerAdapter(container))
                    .Options(o =>
                    {
                        //Set AuthenticationHandler to first
                        o.SpecifyOrderOfHandlers().First<AuthenticationHandler>();

                        // Workers and maximum parallelism share one setting. A message that still
                        // fails after the configured number of delivery attempts is moved to the
                        // queue named error.
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        o.SetMaxParallelism(RebusConfigSettings.Workers);
                        o.RetryStrategy(
                            errorQueueName: "error",
                            maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                    })
                    .Logging(l => l.Log4Net())
                    .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())
                    .Sagas(m => m.StoreInNDb())
                    .Events(e =>
                    {
                        // Runs for every outgoing message. The string value -1 turns off the
                        // expiry and express headers; any other value is copied into the
                        // time-to-be-received header.
                        e.BeforeMessageSent += (bus, headers, message, context) =>
                        {
                            //Adds the props for expiration log to queue's message.
                            if (RebusConfigSettings.TimeToBeReceived !="-1")
                            {
                                headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                headers.Add("rbs2-express", "rebus-express");
                            }
                        };
                    });

                // A non-blank service bus URL selects Azure Service Bus; otherwise the bus uses
                // MSMQ with in-memory timeouts.
                string azureServiceBusUrl = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var enableCompression = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    configurer
                        .Options(o =>
                        {
                            // Compression is turned on only when the flag equals true in any
                            // letter case, such as TRUE or True; an empty or different value
                            // leaves it off.
                            if (!string.IsNullOrEmpty(enableCompression) && enableCompression.ToLower() == "true")
                            {
                                //enable compression
                                o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                            }
                            // Topics follow the short type-name convention registered by
                            // UseShortTopicNames.
                            o.UseShortTopicNames();
                        })
                        .Transport(t =>
                        {
                            // Uses the environment-adjusted input queue name, and peek locks are
                            // renewed automatically while a message is being handled.
                            t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock();
                        })
                        .Start();
                }
                else
                {
                    // Timeouts kept in memory are lost when the process stops; subscriptions are
                    // stored through the same NDb extension used for sagas.
                    configurer
                        .Timeouts(x => x.StoreInMemory())
                        .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                        .Subscriptions(m => m.StoreInNDb())
                        .Start();
                }
            }
            catch (Exception ex)
            {
                _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                // Exit code 1 reports a failure because the bus never started.
                Environment.Exit(1);
            }
        }
    }
}
