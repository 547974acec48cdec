/*
 * Runs the message endpoint as a console process. Main sets log4net global properties from
 * environment variables, then lets Windsor install every installer in this assembly. One installer
 * registers all message handlers, one registers startup hooks, and RebusInstaller configures and
 * starts the bus during its own Install. After installation the startup hooks are resolved and
 * started, and Console.Read keeps the process alive while the bus workers run. The transport
 * depends on the environment: Azure Service Bus when its URL variable is set, otherwise MSMQ.
 */
using log4net;
using Rebus.Activation;
using Rebus.Config;
using Rebus.Routing;
using Rebus.Retry.Simple;
using Rebus.Compression;
using Rebus.Persistence.InMem;
using Rebus.Serialization.Json;
using System;
using System.Reflection;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;

public class RebusHost
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

    public class HandlerInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // Transient lifestyle gives each resolution a new handler instance, so handler fields
            // are not shared between messages.
            container.Register(Classes.FromAssembly(Assembly.GetExecutingAssembly())
                                      .BasedOn<Rebus.Handlers.IHandleMessages>()
                                      .WithService.AllInterfaces().LifestyleTransient());
        }
    }

    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }

    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // Registered without a lifestyle, so Windsor's default singleton lifestyle applies to
            // these startup hooks.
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
                Dorneno.Kcs.Configuration.RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
                // The shared configurer is finished later with a transport chosen from the
                // environment. JSON serialization embeds full type names, so both ends need the
                // same message types.
                Rebus.Config.RebusConfigurer iBus = Configure.With(new CastleWindsorContainerAdapter(container))
                    .Options(o =>
                    {
                        o.SetNumberOfWorkers(Dorneno.Kcs.Configuration.RebusConfigSettings.Workers);
                        o.SetMaxParallelism(Dorneno.Kcs.Configuration.RebusConfigSettings.Workers);
                        // Failed messages are moved to the queue named error after the configured
                        // number of delivery attempts, with second-level retries turned off.
                        o.RetryStrategy("error", Dorneno.Kcs.Configuration.RebusConfigSettings.RetryAttempts, false, Int32.MaxValue, 10);
                    })
                    .Logging(l => l.Log4Net())
                    .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())
                    .Events(e =>
                    {
                            e.BeforeMessageSent += (bus, headers, message, context) =>
                            {
                                // A value of -1 disables this. Any other value adds a
                                // time-to-be-received header and an express header to every
                                // outgoing message.
                                if (RebusConfigSettings.TimeToBeReceived != "-1")
                                {
                                    headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                    headers.Add("rbs2-express", "rebus-express");
                                }
                            };
                    });

                var azureServiceBusUrl = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                // A non-blank URL selects Azure Service Bus with short topic names. Compression is
                // enabled only when the compression variable equals true, ignoring case.
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var enableCompression = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    iBus.Options(o =>
                    {
                        if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            o.EnableCompression(Dorneno.Kcs.Configuration.RebusConfigSettings.MessageCompressionSize);
                        }
                        o.UseShortTopicNames();
                    })
                        .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, Dorneno.Kcs.Configuration.RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
                        .Start();
                }
                else
                {
                    // Without the URL the bus uses MSMQ and keeps deferred-message timeouts in
                    // memory, so pending timeouts do not survive a restart.
                    iBus.Timeouts(x => x.StoreInMemory())
                        .Transport(t => t.UseMsmq(Dorneno.Kcs.Configuration.RebusConfigSettings.InputQueue))
                        .Start();
                }

            }
            catch (Exception e)
            {
                _logger.Error("RebusInstaller.Install: " + e.Message, e);
                // Exits the process with code 1 so the endpoint never runs without a started bus.
                Environment.Exit(1);
            }

        }
    }

    public static void Main(string[] args)
    {
        try
        {
            ((log4net.Util.ContextPropertiesBase)GlobalContext.Properties)["CustomerId"] =
            Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            ((log4net.Util.ContextPropertiesBase)GlobalContext.Properties)["InstanceId"] =
                Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            ((log4net.Util.ContextPropertiesBase)GlobalContext.Properties)["EnvironmentId"] =
                Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable(
                    "ALDEVIK_EnvironmentId");

            var container = new WindsorContainer();
            // Installing runs RebusInstaller, so the bus is started before the startup hooks below
            // are resolved.
            container.Install(Castle.Windsor.Installer.FromAssembly.This());
            var bootstraps = container.ResolveAll<IWantToRunAfterStartingTheBus>();

            foreach (var bootstrap in bootstraps)
            {
                bootstrap.Start();
            }
            // Blocks the main thread on console input. The process ends when input arrives or
            // standard input closes.
            Console.Read();

        }
        catch (Exception ex)
        {

            _logger.Error(ex);
            Console.WriteLine(ex);

        }
    }

}
