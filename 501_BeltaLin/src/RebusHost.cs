/*
 * Starts a console-hosted Rebus endpoint. Main puts environment identifiers into log4net's global
 * context and builds a Windsor container whose installers register the message handlers and
 * startup classes and then configure and start the bus. Every startup class then runs, and
 * Console.Read keeps the process alive. With an Azure Service Bus URL set the bus uses that
 * transport with short topic names, otherwise MSMQ with in-memory timeouts. A bus setup failure
 * ends the process.
 */
using System;
using System.Reflection;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using log4net;
using Rebus.Activation;
using Rebus.Bus;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
using Rebus.Routing;
using Rebus.Transport;
using Rebus.Pipeline;
using Rebus.Timeouts;
using Rebus.Injection;
using System.Security.Cryptography;
using Rebus.Topic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Rebus.AzureServiceBus;

public class RebusHost
{
    public static void Main(string[] args)
    {
        try
        {
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            var container = new WindsorContainer();
            // Runs every IWindsorInstaller in this assembly, so the bus is already started before
            // the startup classes are resolved below.
            container.Install(Castle.Windsor.Installer.FromAssembly.This());
            var startUp = container.ResolveAll<IWantToRunAfterStartingTheBus>();
            foreach (var classToBootstrap in startUp)
            {
                classToBootstrap.Start();
            }
            // Blocks until console input; returning from Main would end the process and stop the
            // bus.
            Console.Read();
        }
        catch (Exception ex)
        {
            _logger.Error(ex);
            Console.WriteLine(ex);
        }
    }

    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));
    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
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
                // Must run before InputQueue is read below, so the queue name already includes the
                // environment id.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                var bus = Configure.With(new CastleWindsorContainerAdapter(container))
                    .Options(o =>
                    {
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        o.SetMaxParallelism(RebusConfigSettings.Workers);
                        // A message that keeps failing is moved to the "error" queue after
                        // RetryAttempts attempts.
                        o.RetryStrategy("error", RebusConfigSettings.RetryAttempts);
                    })
                    .Logging(l => l.Log4Net())
                    .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Events(e => e.BeforeMessageSent += (bus, headers, message, context) =>
                    {
                        // "-1" turns the headers off; any other value adds an expiry and the
                        // express flag to every outgoing message.
                        if (RebusConfigSettings.TimeToBeReceived  != "-1")
                        {
                            headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                            headers.Add("rbs2-express", "rebus-express" );
                        }
                    })
                    .Routing(r => r.TypeBasedRoutingFromAppConfig());

                string azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");                
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    bus.Options(
                        o =>
                        {
                            // Compression is enabled only when the variable equals "true" in any
                            // letter case, for messages over MessageCompressionSize.
                            if (!string.IsNullOrEmpty(enableCompression)
                                && 0 == string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase))
                            {
                                o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                            }
                            o.UseShortTopicNames();
                        })
                        .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock()).Start();
                }
                else
                {
                    bus
                        .Timeouts(x => x.StoreInMemory())
                        .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                        .Start();
                }
            }
            catch (Exception ex)
            {
                _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                // A bus setup failure exits with code 1 and logs the full exception.
                Environment.Exit(1);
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
    public static void UseShortTopicNames(this OptionsConfigurer configurer)
    {
        configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention : ITopicNameConvention
    {
        public string GetTopic(Type type)
        {
            // Example: type CacheEmployeeResponse with environment id "E1" gives
            // "CacheEmployeeResponse-E1"; without an id only the type name is used, so same-named
            // types in different namespaces share a topic.
            string topicName = type.Name;
            string environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(environmentId))
            {
                topicName = topicName + "-" + environmentId;
            }
            return topicName;
        }
    }
}
