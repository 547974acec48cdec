/*
 * Runs the service as a console process. Main puts customer, instance and environment ids from
 * environment variables into log4net's global context, builds a Castle Windsor container and runs
 * the installers of this assembly. HandlerInstaller registers message handlers, StartupInstaller
 * registers startup hooks, and RebusInstaller configures and starts the Rebus bus. RebusInstaller
 * uses MSMQ or Azure Service Bus, depending on whether an Azure Service Bus URL environment
 * variable is set. After installation Main calls Start on each resolved
 * IWantToRunAfterStartingTheBus and then blocks on Console.Read.
 */
using System;
using System.Collections.Generic;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Castle.Windsor.Installer;
using log4net;
using Rebus.Activation;
using Rebus.Bus;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Messages;
using Rebus.Msmq;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
using Rebus.Routing;
using Rebus.Transport;
using System.Reflection;
using Rebus.Pipeline;
using Rebus.AzureServiceBus;
using Rebus.Compression;
using Rebus.Topic;
using Rebus.Injection;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration;

public class RebusHost
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    /// <summary>
    /// Implementations found by StartupInstaller get Start called once from Main, after container
    /// installation has finished.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }

    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // The transient lifestyle gives each resolution a new handler instance. AllInterfaces
            // registers each handler under its IHandleMessages<T> interfaces, so Rebus can resolve
            // handlers by message type.
            container.Register(
                Classes.FromAssembly(Assembly.GetExecutingAssembly()).BasedOn<IHandleMessages>().WithService.AllInterfaces().LifestyleTransient()
            );
        }
    }

    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // No lifestyle is given, so Windsor's default singleton lifestyle applies to these
            // startup types.
            container.Register(
                Classes.FromAssembly(Assembly.GetExecutingAssembly()).BasedOn<IWantToRunAfterStartingTheBus>().WithService.AllInterfaces()
            );
        }
    }

    public class RebusInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            try
            {
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                var adapter = new CastleWindsorContainerAdapter(container);
                var rebusConfigurer = Configure.With(adapter)
                    .Options(o =>
                    {
                        // Worker count and maximum parallelism come from the same setting.
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        o.SetMaxParallelism(RebusConfigSettings.Workers);
                        // A message whose handler throws is delivered up to this many times before
                        // Rebus moves it to its error queue.
                        o.RetryStrategy(
                            maxDeliveryAttempts: RebusConfigSettings.RetryAttempts
                        );
                    })
                    .Logging(l => l.Log4Net())
                    .Serialization(sz => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(sz, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())
                    .Events(e =>
                    {
                        // Runs for every outgoing message. A TimeToBeReceived of "-1" adds neither
                        // header, and any other value adds both the time-to-be-received and the
                        // express header together.
                        e.BeforeMessageSent += (IBus bus, Dictionary<string, string> headers, Object message, OutgoingStepContext context) =>
                        {
                            if (RebusConfigSettings.TimeToBeReceived != "-1")
                            {
                                headers.Add(Headers.TimeToBeReceived, RebusConfigSettings.TimeToBeReceived);
                                headers.Add(Headers.Express, "rebus-express");
                            }
                        };

                    });
                // An empty or whitespace value selects MSMQ with in-memory timeouts. Any other
                // value is passed to Rebus as the Azure Service Bus connection string.
                string azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                if (string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    // In-memory timeouts are lost when the process stops, so deferred messages do
                    // not survive a restart on this path.
                    rebusConfigurer.Timeouts(x => x.StoreInMemory())
                        .Transport(t =>
                        {
                            t.UseMsmq(RebusConfigSettings.InputQueue);
                        })
                        .Start();
                }
                else
                {
                    string enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    rebusConfigurer.Options(o =>
                    {
                        // Compression is enabled only when the variable equals "true" ignoring
                        // case. For example, "TRUE" enables it, while "1" or an unset variable
                        // does not.
                        if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            // The argument is Rebus's size threshold in bytes above which message
                            // bodies are compressed.
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);

                        }

                        // Applies only on the Azure path, so topic names there follow
                        // ShortTopicNamesConvention.
                        o.UseShortTopicNames();
                    })
                    .Transport(t =>
                        t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue)
                        .AutomaticallyRenewPeekLock()
                    )
                    .Start();
                }

            }
            catch (Exception ex)
            {
                _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                // Any setup failure ends the process with exit code 1, after logging the
                // exception.
                System.Environment.Exit(1);
            }
        }

    }

    public static void Main(string[] args)
    {
        try
        {
            // These values become available to log4net layouts as properties on every log line.
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            var container = new WindsorContainer();
            // Runs every IWindsorInstaller in this assembly. RebusInstaller starts the bus
            // synchronously there and exits the process if that fails.
            container.Install(new[] { FromAssembly.This() });

            var startups = container.ResolveAll<IWantToRunAfterStartingTheBus>();
            foreach (var startup in startups)
            {
                startup.Start();
            }

            Console.Read(); // prevent console from closing
        }
        catch (Exception ex)
        {
            // Failures in Main are logged and printed, and then Main returns without blocking.
            _logger.Error(ex);
            Console.WriteLine(ex);
        }
    }
}

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    /// <summary>
    /// Makes the current bus use a short topic name convention instead of the default assembly-qualified-name convention.
    /// </summary>
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        // Registering the convention replaces Rebus's default assembly-qualified topic naming for
        // this bus.
        configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention : ITopicNameConvention
    {
        /// <summary>
        /// Gets the topic that is associated with messages of the given type by extracting the name, leaving out the assembly and namespace
        /// </summary>
        public string GetTopic(Type type)
        {
            // For example, a message type ConfigurationUpdated with environment id dev gives the
            // topic ConfigurationUpdated-dev. With no id set, the topic is plain
            // ConfigurationUpdated, so types with the same name in different namespaces share a
            // topic.
            var topicName = type.Name;
            string environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(environmentId))
                topicName = topicName + "-" + environmentId;
            return topicName;
        }
    }
}
