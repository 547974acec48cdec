/*
 * Hosts the message handlers as a console process. Main tags log4net output with ids from
 * environment variables, builds a Castle Windsor container from this assembly's installers, then
 * calls Start on every registered IWantToRunAfterStartingTheBus and blocks on Console.Read. The
 * installers register the message handlers, the startup components and the Rebus bus. The bus runs
 * on Azure Service Bus when that connection variable is set and on MSMQ otherwise. On Azure,
 * topics take the message type's name with the environment id appended.
 */
using System;
using System.Reflection;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Castle.Windsor.Installer;
using log4net;
using Rebus.CastleWindsor;
using Rebus.Config;
using Rebus.Events;
using Rebus.Log4Net;
using Rebus.Routing.TypeBased;
using Rebus.Handlers;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
using Rebus.Transport.InMem;
using Rebus.Routing;
using Rebus.Timeouts;
using Rebus.Transport;
using Rebus.Topic;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Rebus.Compression;

public class RebusHost
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));
    public static void Main(string[] args)
    {
        try
        {
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            // Installing FromAssembly.This runs every IWindsorInstaller in this assembly, so
            // handler, startup and bus setup all happen in this call.
            var container = new WindsorContainer()
                .Install(Castle.Windsor.Installer.FromAssembly.This());

            // Resolved only after Install has returned, by which point RebusInstaller has started
            // the bus or ended the process.
            var proactiveStarters = container.ResolveAll<IWantToRunAfterStartingTheBus>();

            foreach (var proactiveStarter in proactiveStarters)
            {
                proactiveStarter.Start();
            }

            // Blocks on console input to keep the process alive while the bus workers handle
            // messages.
            Console.Read();
        }
        catch (Exception ex)
        {
            // Startup errors are logged and written to the console, and Main then returns without
            // rethrowing.
            _logger.Error(ex);
            Console.WriteLine(ex);
        }
    }

    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // Each IHandleMessages type is registered under all its interfaces with a transient
            // lifestyle, so each resolution yields a new handler instance.
            container.Register(
                Classes.FromAssembly(Assembly.GetExecutingAssembly())
                    .BasedOn<IHandleMessages>()
                    .WithService.AllInterfaces()
                    .LifestyleTransient()
            );
        }
    }

    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // No lifestyle is given, so Windsor's default singleton lifestyle applies; Main
            // resolves these through ResolveAll.
            container.Register(
                Classes.FromAssembly(Assembly.GetExecutingAssembly())
                    .BasedOn<IWantToRunAfterStartingTheBus>()
                    .WithService.AllInterfaces()
            );
        }
    }

    public class RebusInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            try
            {
                // Runs before the configuration below reads RebusConfigSettings values such as
                // Workers and InputQueue.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                var rebusConfig = Configure.With(new CastleWindsorContainerAdapter(container))
                    .Options(o =>
                    {
                        // Worker count and maximum parallelism are both set from the same setting.
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        o.SetMaxParallelism(RebusConfigSettings.Workers);
                        // Messages that keep failing go to the queue named error after
                        // RetryAttempts deliveries; false turns off second-level retries.
                        o.RetryStrategy("error", RebusConfigSettings.RetryAttempts, false);
                    })
                    .Logging(l => l.Log4Net())
                    .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())
                    .Events(e => e.BeforeMessageSent += (bus, headers, message, context) =>
                    {
                        // With -1, outgoing messages carry neither header; any other value is set
                        // as the time-to-be-received header, together with the fixed express
                        // header, on each message sent.
                        if (RebusConfigSettings.TimeToBeReceived != "-1")
                        {
                            headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                            headers.Add("rbs2-express", "rebus-express");
                        }
                    });
                           

                var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                // A non-blank Azure Service Bus connection value selects that transport; a missing
                // or blank one selects MSMQ.
                if (!String.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    // Adds compression and short topic names to the options, then starts the bus
                    // on Azure Service Bus with this host's input queue and automatic peek-lock
                    // renewal.
                    rebusConfig
                        .Options(o =>
                        {

                            // Compression is on only when the variable equals true, ignoring case,
                            // with MessageCompressionSize passed as the body-size threshold.
                            if (!String.IsNullOrEmpty(enableCompression) && String.Compare(enableCompression,"true",StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                            }
                            o.UseShortTopicNames();
                        })
                        .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue)
                        .AutomaticallyRenewPeekLock()).Start();
                }
                else
                {
                    // In-memory timeouts keep deferred messages, such as the handler's rescheduled
                    // CacheUsersRequest, in process memory, so pending ones are lost if the
                    // process stops.
                    rebusConfig.Timeouts(x => x.StoreInMemory())
                        .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue)).Start();
                }

            }
            catch (Exception ex)
            {
                _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                // Any startup failure ends the process with exit code 1, after logging the
                // exception.
                Environment.Exit(1);
            }
        }
    }
    /// <summary>
    /// Implemented by components that must run once the container and bus are set up;
    /// StartupInstaller registers them and Main calls Start on each.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }
}

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    /// <summary>
    /// As per https://github.com/rebus-org/Rebus/wiki/List-of-connection-strings-for-AzureServiceBus-message-broker#topic-naming-length-limit
    /// the length is limited to 50 including environment id and rebus topic name. Hence it makes it
    /// necessary to truncate the topic names with a short and readable convention.
    /// </summary>
    /// <param name="configurer">
    /// Deliberately not using any parameters here as we use static classes with the env ids needed.
    /// </param>
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        // Registers the convention as the ITopicNameConvention, so Rebus takes every topic name
        // from it instead of its default naming.
        configurer.Register(c => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention : ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            // Uses the type's short name without namespace: ConfigurationUpdated becomes
            // ConfigurationUpdated-env7 when the environment id is env7, and stays
            // ConfigurationUpdated when the variable is empty.
            string topicName = type.Name;

            var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!String.IsNullOrEmpty(environmentId))
            {
                topicName += "-" + environmentId;
            }
            return topicName;
        }
    }
}
