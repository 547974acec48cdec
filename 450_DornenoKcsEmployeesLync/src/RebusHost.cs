/*
 * Hosts the message endpoint as a console program. Main tags log4net's global context with the
 * customer, instance and environment ids and builds a Windsor container from the installers in
 * this assembly. It then starts every IWantToRunAfterStartingTheBus and blocks on Console.Read.
 * The installers register the handlers and startup components, and configure and start the Rebus
 * bus. The bus uses Azure Service Bus when a service bus URL is set and MSMQ otherwise.
 * ShortTopicNamesConvention names topics by short type name plus environment id.
 */
using System;
using System.Reflection;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using Installer = Castle.Windsor.Installer;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using log4net;
using Rebus.CastleWindsor;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Timeouts;
using Rebus.Transport;
using Rebus.Routing;
using Rebus.Persistence.InMem;
using Rebus.Pipeline;
using Rebus.Compression;
using Rebus.Topic;
using Rebus.Injection;
using Rebus.Retry.Simple;

public class RebusHost
{
    static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    public static void Main(string[] args)
    {
        try
        {
            // These properties let log4net layouts include the ids on every log line the process
            // writes.
            GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            // Installing runs RebusInstaller, which starts the bus inside Install, so the bus is
            // already running when the starters below are resolved.
            var container = new WindsorContainer()
                .Install(Installer.FromAssembly.This());

            foreach (var starter in container.ResolveAll<IWantToRunAfterStartingTheBus>())
                starter.Start();
            // Keeps the process alive until input arrives on the console.
            Console.Read();
        }
        catch (Exception ex)
        {
            _logger.Error(ex);
            Console.WriteLine(ex);
        }
    }

    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // The transient lifestyle gives each handled message a fresh handler instance, so
            // instance fields such as the lazily built clients do not carry over between messages.
            container.Register(
                Classes.FromAssembly(Assembly.GetExecutingAssembly())
                    .BasedOn<IHandleMessages>()
                    .WithService.AllInterfaces()
                    .LifestyleTransient());
        }
    }

    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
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
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                var rebusConfig = Configure.With(new CastleWindsorContainerAdapter(container))
                            .Options(o =>
                            {
                                o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                                // Parallelism equals the worker count, so each worker handles one
                                // message at a time.
                                o.SetMaxParallelism(RebusConfigSettings.Workers);
                                // Failed messages are retried RetryAttempts times and then moved
                                // to the queue named error.
                                o.RetryStrategy("error", RebusConfigSettings.RetryAttempts);
                            })
                            .Logging(l => l.Log4Net())
                            .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                            .Routing(r => r.TypeBasedRoutingFromAppConfig())
                            .Events(e =>
                            {
                                // Runs before every outgoing message. A TimeToBeReceived of "-1"
                                // leaves both headers off; any other value adds the expiry and
                                // express headers.
                                e.BeforeMessageSent += (bus, headers, message, context) =>
                                {
                                    if (RebusConfigSettings.TimeToBeReceived != "-1")
                                    {
                                        headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                        headers.Add("rbs2-express", "rebus-express");
                                    }
                                };
                            });

                string serviceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                if (!string.IsNullOrWhiteSpace(serviceBusUrl))
                {
                    string compressionEnabled = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    rebusConfig.Options(o =>
                    {
                        // Compression is on only when the variable equals true in any letter case,
                        // such as TRUE or True; bodies above MessageCompressionSize are then
                        // compressed.
                        if (!string.IsNullOrEmpty(compressionEnabled) && string.Compare(compressionEnabled, "true", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        }
                        o.UseShortTopicNames();
                    }).Transport(t => t.UseAzureServiceBus(serviceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock()
                    ).Start();
                }
                else
                {
                    // MSMQ has no native deferral, so timeouts are kept in memory; deferred
                    // messages such as the scheduled cache requests do not survive a process stop
                    // before they are due.
                    rebusConfig.Timeouts(x => x.StoreInMemory()).Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue)).Start();
                }
            }
            catch (Exception ex)
            {
                _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                // Exits with a non-zero code when installation fails, so a supervisor reading the
                // exit code sees a failed stop.
                Environment.Exit(1);
                return;
            }
        }
    }
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }
}

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    /// <summary>
    /// Replaces Rebus's default topic naming with the convention below; it is applied only on the
    /// Azure Service Bus path.
    /// </summary>
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        configurer
            .Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention : ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            // Drops the namespace and appends the environment id, so type ConfigurationUpdated
            // with environment id test becomes ConfigurationUpdated-test, keeping environments on
            // one service bus apart. Without an id, the bare type name is used.
            var name = type.Name;
            var environmentVariableId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            if (!string.IsNullOrEmpty(environmentVariableId))
                name += "-" + environmentVariableId;

            return name;
        }
    }
}
