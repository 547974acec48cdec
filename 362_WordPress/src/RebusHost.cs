/*
 * Runs this process as a Rebus endpoint hosted in a Castle Windsor container. Main sets log4net
 * context properties from environment variables, installs every IWindsorInstaller in the assembly,
 * starts each registered IWantToRunAfterStartingTheBus, and then blocks on console input.
 * RebusInstaller starts the bus on Azure Service Bus when ALDEVIK_AzureServiceBusUrl is set and on
 * MSMQ otherwise. HandlerInstaller registers the message handlers, and the topic naming convention
 * below is used only on the Azure path.
 */
using System;
using System.Reflection;
using Castle.MicroKernel;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using Castle.Windsor.Installer;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using log4net;
using log4net.Config;
using Rebus;
using Rebus.CastleWindsor;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Log4Net;
using Rebus.Messages;
using Rebus.Retry.Simple;
using Rebus.Routing;
using Rebus.Routing.TypeBased;
using Rebus.Transport;
using Rebus.Topic;
using Rebus.Timeouts;
using Rebus.Persistence.InMem;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Resources;
using Rebus.AzureServiceBus;
using Dorneno.Kcs.Core.Messages;

public class RebusHost
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));
    public static void Main(string[] args)
    {
        try
        {
            // Setting Customer ID, Instance ID and Environment ID in log4net
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            var container = new WindsorContainer();
            // Runs every installer declared in this assembly: the handler, startup and Rebus
            // installers.
            container.Install(FromAssembly.This());
            // Runners are resolved only after installation, so the bus has already been configured
            // and started when each Start is called; with no registered runner the loop does
            // nothing.
            foreach (var runner in container.ResolveAll<IWantToRunAfterStartingTheBus>()) { runner.Start(); }
            // Blocks the main thread on console input so the process, and the bus with it, keeps
            // running until input arrives.
            Console.Read();
        }
        catch (Exception exception)
        {
            _logger.Error(exception);
            Console.WriteLine(exception);
        }
    }

    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // Every class implementing IHandleMessages is registered under all of its interfaces,
            // so the Windsor adapter can resolve it as IHandleMessages of T; a transient lifestyle
            // gives each message its own handler instance.
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly()).BasedOn<IHandleMessages>().WithService.AllInterfaces().LifestyleTransient());
        }
    }
    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // Startup runners keep Windsor's default lifestyle.
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly()).BasedOn<IWantToRunAfterStartingTheBus>().WithService.AllInterfaces());
        }
    }
    public class RebusInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            try
            {
                // Queue names are updated with the environment id first, so
                // RebusConfigSettings.InputQueue read below already carries it.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                // JSON serialization uses TypeNameHandling.All, embedding .NET type names in each
                // message so that polymorphic members such as PartialDto deserialize to their
                // concrete types. Routing is read from the app config.
                var rebusBus = Configure.With(new CastleWindsorContainerAdapter(container))
                    .Options(o =>
                    {
                        // The worker count and the maximum parallelism both take the same
                        // configured value.
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        o.SetMaxParallelism(RebusConfigSettings.Workers);
                        // Failed messages move to the "error" queue after the configured number of
                        // delivery attempts, without second-level retries, and with unlimited
                        // error-detail header length.
                        o.RetryStrategy(errorQueueName: "error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts, secondLevelRetriesEnabled: false, errorDetailsHeaderMaxLength: Int32.MaxValue, errorTrackingMaxAgeMinutes: 10);
                    })
                    .Logging(l => l.Log4Net())
                    .Serialization(sz => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(sz, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())
                    .Events(e =>
                    {
                        e.BeforeMessageSent += (bus, headers, message, context) =>
                        {
                            // The value "-1" turns off both headers; any other value is sent as
                            // the time-to-live on every outgoing message together with the express
                            // header.
                            if (RebusConfigSettings.TimeToBeReceived != "-1")
                            {
                                headers.Add(Headers.TimeToBeReceived, RebusConfigSettings.TimeToBeReceived);
                                headers.Add("rbs2-express", "rebus-express");

                            }
                        };
                    });

                string azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                // A blank or missing Azure connection string selects the MSMQ branch below.
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    string enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");


                    rebusBus.Options(o =>
                    {
                        // Compression is enabled only when the variable equals "true", ignoring
                        // case; any other value leaves messages uncompressed.
                        if (!string.IsNullOrEmpty(enableCompression)
                            && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        }

                        // Replaces the default topic names with the convention defined at the end
                        // of this file.
                        o.UseShortTopicNames();
                    })
                    .Transport(t => t.UseAzureServiceBus(connectionString: azureServiceBusUrl, inputQueueAddress: RebusConfigSettings.InputQueue)
                                     .AutomaticallyRenewPeekLock()
                    )
                    .Start();
                }
                else
                {
                    // The MSMQ path keeps timeouts in memory, so pending timeouts do not survive a
                    // restart.
                    rebusBus.Timeouts(x => x.StoreInMemory())
                            .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                            .Start();
                }
            }
            catch (Exception exception)
            {
                // The exception is logged, then the process ends.
                _logger.Error("RebusInstaller.Install: " + exception.Message, exception);
                // Exits with code 1 so the process stops at once instead of running without a bus.
                Environment.Exit(1);
            }
        }
    }
    /// <summary>
    /// Classes implementing this interface are registered by StartupInstaller and started by Main
    /// after installation.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus { void Start(); }
}

public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        // Registers the convention with the options configurer so that Rebus uses it for all topic
        // names.
        configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    private class ShortTopicNamesConvention : ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            // The topic is the type's short name without its namespace, so types with the same
            // name in different namespaces map to the same topic.
            string topicName = type.Name; 
            string environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            // With ALDEVIK_EnvironmentId set to "dev", for example, type ConfigurationUpdated maps
            // to topic "ConfigurationUpdated-dev"; an empty id leaves the bare type name.
            if (!string.IsNullOrEmpty(environmentId))
            {
                topicName = topicName + "-" + environmentId; 
            }

            return topicName;
        }
    }
}
