/*
 * Hosts a Rebus endpoint inside a Castle Windsor container. Main copies three environment
 * variables into log4net global properties and runs every installer in this assembly. Those
 * installers register the message handlers and the startup workers, and they configure and start
 * the bus. Main then starts each IWantToRunAfterStartingTheBus worker and blocks on console input.
 * The transport is Azure Service Bus when its URL variable is set, and MSMQ with in-memory
 * timeouts otherwise. A bus configuration failure ends the process with exit code 1.
 */
using System;
using System.Reflection;
using Castle.Core.Logging;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Castle.Windsor.Installer;
using Dorneno.Kcs.Core.Global;
using log4net;
using Rebus.Config;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.ITOps;
using Rebus.Compression;
using Rebus.Handlers.Reordering;
using Rebus.Retry.Simple;
using Rebus.Topic;
using Rebus.NHibernate;
using Rebus.Timeouts;
using Rebus.Persistence.InMem;
using Rebus.CastleWindsor;
using Castle.MicroKernel.SubSystems.Configuration;

public class RebusHost
{
    /// <summary>
    /// logger of RebusHost
    /// </summary>
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    /// <summary>
    /// Entry point
    /// </summary>
    public static void Main(string[] args)
    {
        try
        {
            // The properties are set before the container is built, so log lines written during
            // bus setup already carry them.
            GlobalContext.Properties["CustomerId"] =
                EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            GlobalContext.Properties["InstanceId"] =
                EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            GlobalContext.Properties["EnvironmentId"] =
                EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            var container = new WindsorContainer();
            container.Install(FromAssembly.This());
            // Install has returned by this point, and RebusInstaller starts the bus inside it, so
            // the bus is running before any worker's Start is called.
            IWantToRunAfterStartingTheBus[] workers = container.ResolveAll<IWantToRunAfterStartingTheBus>();
            foreach (var worker in workers)
            {
                worker.Start();
            }

            // Blocking on console input keeps Main from returning, because returning would end the
            // host process.
            Console.Read();
        }
        catch (Exception ex)
        {
            // Any startup exception is logged and echoed to the console, and the process then
            // leaves Main without a non-zero exit code.
            _logger.Error(ex);
            Console.WriteLine(ex);
        }
    }

    /// <summary>
    /// HandlerInstaller to installs all message handlers to Castle/Windsor Container
    /// </summary>
    public class HandlerInstaller : IWindsorInstaller
    {
        /// <summary>
        /// Install
        /// </summary>
        /// <param name="container">container</param>
        /// <param name="store">store</param>
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // Handlers are transient, so each message gets a new instance. Registering every
            // interface lets Rebus resolve them as IHandleMessages of a message type. The second
            // registration brings in the assembly of AuthenticationHandler, which the handler
            // ordering below needs.
            container.Register(
                Classes.FromAssembly(Assembly.GetExecutingAssembly())
                    .BasedOn<Rebus.Handlers.IHandleMessages>()
                    .WithServiceAllInterfaces()
                    .LifestyleTransient()
                ,
                Classes.FromAssembly(typeof(AuthenticationHandler).Assembly)
                    .BasedOn<Rebus.Handlers.IHandleMessages>()
                    .WithServiceAllInterfaces()
                    .LifestyleTransient()
            );
        }
    }

    /// <summary>
    /// StartupInstaller to installs Startups to Castle/Windsor Container
    /// </summary>
    public class StartupInstaller : IWindsorInstaller
    {
        /// <summary>
        /// Install
        /// </summary>
        /// <param name="container">container</param>
        /// <param name="store">store</param>
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // Workers are registered without a lifestyle, so Windsor's default singleton applies
            // and ResolveAll in Main returns one instance of each.
            container.Register(
                Classes.FromAssembly(Assembly.GetExecutingAssembly())
                    .BasedOn<IWantToRunAfterStartingTheBus>()
                    .WithService.AllInterfaces()
            );
        }
    }

    /// <summary>
    /// Installer of Rebus 
    /// </summary>
    public class RebusInstaller : IWindsorInstaller
    {
        /// <summary>
        /// Install
        /// </summary>
        /// <param name="container">container</param>
        /// <param name="store">store</param>
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            try
            {
                // The queue name must include the environment id before InputQueue is read by
                // either transport branch below.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
				var configure = Configure.With(new CastleWindsorContainerAdapter(container))
                    .Options(o =>
                    {
                        // AuthenticationHandler runs before every other handler for a message, so
                        // it must be registered in the container.
                        o.SpecifyOrderOfHandlers().First<AuthenticationHandler>(); //Q9, if things fail here, check that it is in the container and that all Authn only logic moved to the right place
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        // Parallelism equals the worker count, so each worker handles at most one
                        // message at a time.
                        o.SetMaxParallelism(RebusConfigSettings.Workers);
                        // After RetryAttempts failed deliveries, a message is moved to the queue
                        // named "error".
                        o.RetryStrategy("error", RebusConfigSettings.RetryAttempts); // Setting error queue name & number of retries
                    })
                    .Logging(configurer => configurer.Log4Net())
                    .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Routing(r =>
                    {
                        r.TypeBasedRoutingFromAppConfig();
                    })
                    .Sagas(m => m.StoreInNDb())
                    .Events(e =>
                    {
                        // When TimeToBeReceived is anything but "-1", every outgoing message gets
                        // an expiry header and the express header.
                        e.BeforeMessageSent += (bus, headers, message, context) =>
                        {
                            if (RebusConfigSettings.TimeToBeReceived != "-1")
                            {
                                headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                headers.Add("rbs2-express", "rebus-express");
                            }
                        };
                    });

                string azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var envenableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    configure.Options(o =>
                    {
                        // Compression turns on only when the variable equals "true", ignoring
                        // case, and any other value leaves it off.
                        if (!string.IsNullOrEmpty(envenableCompression) && String.Compare(envenableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        }
                        // Topic names follow ShortTopicNamesConvention, and the peek lock is
                        // renewed during long handling.
                        o.UseShortTopicNames();
                    }).Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock()).Start();
                }
                else
                {
                    // Without an Azure URL, the endpoint uses MSMQ with in-memory timeouts and
                    // StoreInNDb subscriptions. Sagas use StoreInNDb in both branches.
                    configure.Timeouts(x => x.StoreInMemory())
                        .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                        .Subscriptions(m => m.StoreInNDb())
                        .Start();
                }

            }
            catch (Exception e)
            {
                // The exception is logged first, then Environment.Exit stops the process before
                // Main can resolve any workers.
                _logger.Error("RebusInstaller.Install: " + e.Message, e);
                // A bus that fails to configure stops the process with a non-zero exit code, after
                // the exception has been logged.
                Environment.Exit(1);
            }
        }
    }

    /// <summary>
    /// Interface for Startups
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        /// <summary>
        /// Main calls Start once per registered worker, after the bus has started.
        /// </summary>
        void Start();
    }
}
