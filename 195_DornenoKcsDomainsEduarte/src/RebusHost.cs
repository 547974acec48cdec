/*
 * Hosts this assembly's message handlers in a console process on Rebus. Main first tags log4net's
 * global context with customer, instance and environment ids read from environment variables. It
 * then lets Windsor run the assembly's installers: one registers the handlers, one registers
 * IWantToRunAfterStartingTheBus implementations, and one configures and starts the bus. The bus
 * uses Azure Service Bus when its URL variable is set and MSMQ otherwise. After that Main calls
 * Start on each startup and waits on Console.Read. The topic extension at the end names Azure
 * topics after the message type plus the environment id.
 */
using Castle.Windsor;
using Castle.Windsor.Configuration.Interpreters;
using Castle.Windsor.Installer;
using Castle.MicroKernel.Registration;
using log4net;
using Rebus.Persistence.InMem;
using Rebus.Msmq;
using System;
using System.Configuration;
using Rebus.Log4Net;
using Rebus.CastleWindsor;
using Rebus.Config;
using System.Reflection;
using Rebus.Handlers;
using Dorneno.Kcs.Configuration;
using Rebus.Bus;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.ITOps;
using Rebus.XmlConfig;
using Dorneno.Kcs.Core.Global;
using Rebus.Compression;
using Rebus.Topic;
using Rebus.Retry.Simple;
using Rebus.Routing;
using Rebus.Injection;
using Rebus.AzureServiceBus;

public class RebusHost
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    public static void Main(string[] args)
    {
        try
        {
            // These are set before anything is installed, so log lines from bus start-up already
            // carry the ids.
            GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            var container = new WindsorContainer();

            container.Install(FromAssembly.This());

            // Startups are resolved only after every installer has run. If the bus failed to
            // start, the process has already exited by this point.
            var startups = container.ResolveAll<IWantToRunAfterStartingTheBus>();

            foreach (var startup in startups)
            {
                startup.Start();
            }

            Console.Read();
        }
        catch (Exception e)
        {
            // Errors here are logged and printed, and Main then returns normally.
            _logger.Error(e);
            Console.WriteLine(e);
        }
    }

    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // Handlers are registered under all their interfaces, so
            // IHandleMessages<CreateOrUpdateDomainRequest> resolves to
            // CreateOrUpdateDomainHandler. The transient lifestyle gives a fresh instance on each
            // resolution.
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
                .BasedOn<IHandleMessages>()
                .WithService.AllInterfaces()
                .LifestyleTransient());
        }
    }

    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // No lifestyle is given, so Windsor's default singleton applies to the startups.
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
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
                // This runs before any RebusConfigSettings value, such as InputQueue, is read
                // below.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                var rebusConfig = Configure.With(new CastleWindsorContainerAdapter(container))
                    .Options(o =>
                    {
                        // Workers and maximum parallelism get the same value, so concurrent
                        // messages are capped at the worker count.
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        o.SetMaxParallelism(RebusConfigSettings.Workers);
                        // After RetryAttempts failed deliveries a message goes to the "error"
                        // queue. Second-level retries are off, the error details header length is
                        // not limited, and failures are tracked for 10 minutes.
                        o.RetryStrategy("error", RebusConfigSettings.RetryAttempts, false, int.MaxValue, 10);
                    })
                    .Logging(l => l.Log4Net())
                    .Serialization(sz => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(sz, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())
                    .Events(e => e.BeforeMessageSent += (bus, headers, message, context) =>
                    {
                        // The value "-1" turns these headers off. Any other value is read at send
                        // time and added with the express header to each outgoing message.
                        if (RebusConfigSettings.TimeToBeReceived != "-1")
                        {
                            headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                            headers.Add("rbs2-express", "rebus-express");
                        }
                    });




                var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");

                // A null, empty or whitespace URL selects MSMQ instead.
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {

                    var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");

                    rebusConfig
                        .Options(o => {

                            // Compression is on only when the variable equals "true", ignoring
                            // case. MessageCompressionSize is passed as the size threshold.
                            if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                            }

                            o.UseShortTopicNames();
                        })
                        .Transport(t =>
                        {
                            // AutomaticallyRenewPeekLock keeps the message lock alive while a
                            // handler runs long.
                            t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue)
                                .AutomaticallyRenewPeekLock();
                        }).Start();
                }
                else
                {
                    // Only the MSMQ path stores timeouts, and it keeps them in memory, so deferred
                    // messages are lost when the process stops.
                    rebusConfig.Timeouts(x => x.StoreInMemory())
                    .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                    .Start();
                }

            }
            catch (Exception e)
            {
                _logger.Error("RebusInstaller.Install: " + e.Message, e);
                // Exit code 1 is used on failure, so a process supervisor sees a failed exit.
                Environment.Exit(1);
            }
        }
    }

    public interface IWantToRunAfterStartingTheBus
    {
        /// <summary>
        /// Main calls this once per registered implementation, after all installers have run.
        /// </summary>
        void Start();
    }
}

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        // This convention is registered only on the Azure Service Bus path.
        configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention : ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            // Only the short type name is used, so types with the same name in different
            // namespaces share a topic. For example, ConfigurationUpdated with environment id
            // "acc" gives "ConfigurationUpdated-acc", and with no id it stays
            // "ConfigurationUpdated". The id is read again on every call.
            var queueName = type.Name;

            var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            if (!string.IsNullOrEmpty(environmentId))
            {
                queueName += "-" + environmentId;
            }

            return queueName;

        }
    }
}
