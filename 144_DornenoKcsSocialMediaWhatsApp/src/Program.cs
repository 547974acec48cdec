/*
 * Starts the service. Main sets log4net global properties from environment variables and installs
 * every Castle Windsor installer in this assembly. It then starts each registered
 * IWantToRunAfterStartingTheBus component and waits on console input. The installers register the
 * message handlers, register the startup components, and configure and start the Rebus bus. The
 * bus uses Azure Service Bus when an Azure Service Bus URL is set in the environment and MSMQ
 * otherwise.
 */
using System;
using Rebus.Bus;
using log4net;
using log4net.Config;
using Rebus.Config;
using Rebus.Serialization.Json;
using Rebus.Persistence.InMem;
using Rebus.Activation;
using log4net.Core;
using log4net.Repository;
using log4net.Appender;
using log4net.Layout;
using System.Reflection;
using log4net.Repository.Hierarchy;
using Castle.Windsor;
using Castle.Windsor.Installer;
using Castle.MicroKernel.Registration;
using Rebus.Handlers;
using Rebus.Routing.TypeBased;
using Rebus.Transport;
using Rebus.Routing;
using Rebus.Compression;
using Rebus.Retry.Simple;
using Dorneno.Kcs.SocialMedia.Messages;
using Rebus.Logging;
using Rebus.Msmq;
using Dorneno.Kcs.Configuration;

public class RebusHost
{
    private static readonly log4net.ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    public static void Main(string[] args)
    {
        try
        {
            // set global context for log4net
            log4net.GlobalContext.Properties["CustomerId"] = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            // Installing runs every IWindsorInstaller in this assembly, including RebusInstaller,
            // which starts the bus during installation. The bus is therefore running before the
            // startup components are resolved below.
            var container = new WindsorContainer().Install(FromAssembly.This());

            var startups = container.ResolveAll<IWantToRunAfterStartingTheBus>();

            // Each Start runs on the main thread in turn, so a Start that never returns holds back
            // the components after it and the console wait.
            foreach (var startup in startups)
                startup.Start();

            // Keeps the process alive until console input arrives, while the bus handles messages
            // on its own workers.
            System.Console.Read();
        }
        catch (Exception ex)
        {
            _logger.Error(ex);
            Console.WriteLine(ex);
        }
    }
    /// <summary>
    /// Marks components whose Start is called once at startup, after the container has been
    /// installed.
    /// </summary>
    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }
    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // A transient lifestyle gives every resolution a fresh handler instance. AllInterfaces
            // registers each handler under every message interface it implements.
            container.Register(
                Classes
                    .FromAssembly(Assembly.GetExecutingAssembly())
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
            // No lifestyle is given, so Windsor's default singleton lifestyle applies to startup
            // components.
            container.Register(
                Classes
                    .FromAssembly(Assembly.GetExecutingAssembly())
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
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                var config = Configure.With(new CastleWindsorContainerAdapter(container))
                    .Options(o =>
                    {
                        // The worker count and the maximum parallelism are set to the same
                        // configured number.
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        o.SetMaxParallelism(RebusConfigSettings.Workers);
                        // A message that still fails after RetryAttempts delivery attempts is
                        // moved to the queue named error.
                        o.RetryStrategy("error", RebusConfigSettings.RetryAttempts);
                    })
                    .Logging(l => l.Log4Net())
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())
                    .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Events(e =>
                        e.BeforeMessageSent +=
                          (bus, headers, message, context) =>
                          {
                              // A configured value of -1 leaves messages without these headers.
                              // Any other value adds a time-to-be-received header and the express
                              // header to every outgoing message.
                              if (RebusConfigSettings.TimeToBeReceived != "-1")
                              {
                                  headers.Add(Rebus.Messages.Headers.TimeToBeReceived, RebusConfigSettings.TimeToBeReceived);
                                  headers.Add("rbs2-express", "rebus-express");
                              }
                          }
                     );

                //For SaaS to handle scalability.
                var azureServiceBusUrl = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");

                // A non-blank URL selects Azure Service Bus. Otherwise MSMQ is used with timeouts
                // kept in memory, and those timeouts are lost when the process ends.
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var enableCompression = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");

                    config.Options(o =>
                    {
                        // Compression is turned on only when the variable equals true, ignoring
                        // case. TRUE enables it, but 1 or yes does not.
                        if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        }
                        // Topic names come from the short naming convention only on the Azure
                        // transport.
                        o.UseShortTopicNames();
                    }
                    ).Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
                    .Start();
                }
                else
                {
                    config.Timeouts(x => x.StoreInMemory())
                    .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                    .Start();
                }
            }
            catch (Exception ex)
            {
                _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                // A configuration failure ends the process with exit code 1.
                System.Environment.Exit(1);
            }
        }
    }
}
