/*
 * Hosts a Rebus service bus under Castle Windsor as a console process. Main tags log4net's global
 * context with ids from environment variables and installs every Windsor installer in the
 * assembly. Those installers register the message handlers and startup components and configure
 * and start the bus. Main then starts each startup component and blocks on the console. The bus
 * uses Azure Service Bus when its URL variable is set, and MSMQ with in-memory timeouts otherwise.
 */
using Dorneno.Kcs.Core.Global;
using log4net;
using Rebus.Config;
using Rebus.Persistence.InMem;
using System;
using System.Reflection;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using Rebus.Handlers;
using Dorneno.Kcs.Configuration;
using Rebus.Topic;
using Rebus.Bus;
using Rebus.Injection;
using Rebus.Activation;
using Rebus.Retry.Simple;
using Rebus.Compression;

public class RebusHost
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    public static void Main(string[] args)
    {
        try
        {
            // Global context properties are visible to every logger, so log layouts can add these
            // ids to each line.
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            var container = new WindsorContainer();
            container.Install(Castle.Windsor.Installer.FromAssembly.This());
            // RebusInstaller starts the bus inside Install, so the bus is already running when
            // these components are resolved and started.
            var handlersForRunningAfterStartingTheBus = container.ResolveAll<IWantToRunAfterStartingTheBus>();
            foreach (var obj in handlersForRunningAfterStartingTheBus)
                obj.Start();
            // Keeps Main from returning while the bus works on its own threads.
            Console.Read();
        }
        catch (Exception ex)
        {
            RebusHost._logger.Error(ex);
            Console.WriteLine((object)ex);
        }
    }

    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // The transient lifestyle gives each message a new handler instance, resolved through
            // every interface it implements.
            container.Register(new IRegistration[1]
            {
                (IRegistration) Classes.FromAssembly(Assembly.GetExecutingAssembly()).BasedOn(typeof (IHandleMessages)).WithService.AllInterfaces().LifestyleTransient()
            });
        }
    }

    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // No lifestyle is given, so Windsor's default singleton applies to startup components.
            container.Register(new IRegistration[1]
            {
                (IRegistration) Classes.FromAssembly(Assembly.GetExecutingAssembly()).BasedOn<RebusHost.IWantToRunAfterStartingTheBus>().WithService.AllInterfaces()
            });
        }
    }

    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }

    /// <summary>
    /// Configures Rebus from app settings and starts it. A failure here is logged and the process
    /// exits with code 1.
    /// </summary>
    public class RebusInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            try
            {
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                // TypeNameHandling.All writes .NET type names into the JSON so receivers rebuild
                // exact message types. Which queue each message type goes to is read from app
                // config.
                RebusConfigurer rebusConfigurer = Configure.With((IHandlerActivator)new CastleWindsorContainerAdapter(container)).Options((Action<OptionsConfigurer>)(o =>
                {
                    // The same setting caps both worker count and parallelism.
                    o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                    o.SetMaxParallelism(RebusConfigSettings.Workers);
                    // A failing message is retried up to RetryAttempts times and then moved to the
                    // queue named error.
                    o.RetryStrategy("error", RebusConfigSettings.RetryAttempts);
                })).Logging((Action<RebusLoggingConfigurer>)(l => l.Log4Net())).Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All })).Routing((Action<StandardConfigurer<Rebus.Routing.IRouter>>)(r => r.TypeBasedRoutingFromAppConfig())).Events((Action<EventConfigurer>)(e =>
                {
                    e.BeforeMessageSent += ((bus, headers, message, context) =>
                    {
                        // A setting of -1 leaves messages without expiry. Any other value is sent
                        // as the time-to-be-received header and marks the message express.
                        if (RebusConfigSettings.TimeToBeReceived != "-1")
                        {
                            headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                            headers.Add("rbs2-express", "rebus-express");
                        }
                    });
                }));
                string azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                // Without an Azure URL, timeouts are kept in memory, so deferred messages such as
                // the daily count request are lost if the process stops.
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    string enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    rebusConfigurer.Options((Action<OptionsConfigurer>)(o =>
                    {
                        // Compression is enabled only for the text true, in any case, with
                        // MessageCompressionSize as the body size threshold.
                        if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        o.UseShortTopicNames();
                    })).Transport((Action<StandardConfigurer<Rebus.Transport.ITransport>>)(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock()))
                        .Start();
                }
                else
                    rebusConfigurer.Timeouts((Action<StandardConfigurer<Rebus.Timeouts.ITimeoutManager>>)(x => x.StoreInMemory())).Transport((Action<StandardConfigurer<Rebus.Transport.ITransport>>)(t => t.UseMsmq(RebusConfigSettings.InputQueue))).Start();
            }
            catch (Exception ex)
            {
                RebusHost._logger.Error((object)("RebusInstaller.Install: " + ex.Message), ex);
                Environment.Exit(1);
            }
        }

    }
}
