/*
 * Process entry point that builds a Castle Windsor container, which runs every installer in this
 * assembly. Message handlers and startup tasks are registered by interface scan, and the Rebus bus
 * is configured and started while the container is being installed. After installation, each
 * startup task is resolved and started, and Console.Read then keeps the process alive. The bus
 * runs over Azure Service Bus when a connection string is present in the environment, and over
 * MSMQ otherwise.
 */
using log4net;
using System;
using Castle.Windsor;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.Resolvers.SpecializedResolvers;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Messages;
using Rebus.Pipeline;
using Rebus.Logging;
using System.Xml.Serialization;
using Rebus.Bus;
using Rebus.Compression;
using Rebus.Retry.Simple;
using Rebus.Persistence.InMem;
using Dorneno.Kcs.Core.Global;
using System.Reflection;
using Dorneno.Kcs.Configuration;

public class RebusHost
{
    private static readonly log4net.ILog _logger = LogManager.GetLogger(typeof(RebusHost));
    public static void Main(string[] args)
    {

        try
        {
            // Global context properties are available to every log4net layout in the process, so
            // each log line can be tagged with customer, instance and environment.
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            var container = new WindsorContainer().Install(Castle.Windsor.Installer.FromAssembly.This());
            var startups = container.ResolveAll<IWantToRunAfterStartingTheBus>();
            foreach (var startup in startups)
            {
                startup.Start();
            }
            // Blocks until a character is read from standard input, while the bus keeps processing
            // on its own worker threads.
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
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
            // The transient lifestyle gives each handled message a fresh handler instance.
            container.Register(
                Classes.FromAssembly(Assembly.GetExecutingAssembly())
                    .BasedOn<IHandleMessages>()
                    .WithService.AllInterfaces()
                    .LifestyleTransient());
        }
    }

    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
        {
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
                // Runs before the settings below are read, so any change it makes to the queue
                // name is in effect for the transport.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                // The JSON serializer uses TypeNameHandling.All, which writes .NET type names into
                // the payload so that receivers deserialize to the concrete message types.
                var c = Configure.With(new CastleWindsorContainerAdapter(container))
               .Options(o =>
               {
                   // The same value sets both the worker count and the maximum parallelism.
                   o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                   o.SetMaxParallelism(RebusConfigSettings.Workers);

                   // A failing message is retried up to RetryAttempts deliveries and is then moved
                   // to the queue named error.
                   o.RetryStrategy("error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
               })
               .Logging(l => l.Log4Net())
               .Serialization(sz => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(sz, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
               .Routing(r => r.TypeBasedRoutingFromAppConfig())
               .Events(e =>
               {
                   e.BeforeMessageSent += (bus, headers, message, context) =>
                   {
                       // A value of "-1" turns off both headers; any other value is added as the
                       // time-to-be-received on every outgoing message.
                       if (RebusConfigSettings.TimeToBeReceived != "-1")
                       {
                           headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                           headers.Add("rbs2-express", "rebus-express");
                       }
                   };
               });

                var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");

                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    c = c.Options(o =>
                       {
                           // Compression is enabled only when the variable equals "true", ignoring
                           // case, and only on the Azure path.
                           if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                           {
                               o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                           }
                           // Topics on this path then use the short names from
                           // ShortTopicNamesConvention.
                           o.UseShortTopicNames();
                       })
                        .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock());

                    c.Start();
                }
                else
                {
                    // The MSMQ path keeps timeouts in memory, so deferred messages are lost when
                    // the process stops.
                    c.Timeouts(x => x.StoreInMemory())
                    .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                    .Start();
                }
            }
            catch (Exception ex)
            {
                _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
                // Exits with code 1 on failure, so a service manager sees a failed stop.
                System.Environment.Exit(1);
            }
        }
    }

    public interface IWantToRunAfterStartingTheBus
    {
        void Start();
    }
}
