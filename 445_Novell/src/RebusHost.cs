/*
 * Hosts the endpoint. Main tags log4net with environment ids, and installing every Windsor
 * installer in the assembly registers the handlers and the startup tasks and configures and starts
 * the Rebus bus. The startup tasks are resolved and run after the container finishes installing.
 * Console.Read then keeps the process alive.
 */
using System;
using System.Reflection;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using log4net;
using Rebus.Activation;
using Rebus.Bus;
using Rebus.CastleWindsor;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
using Rebus.Routing;
using Rebus.Timeouts;
using Rebus.Transport;


public class RebusHost
{
     private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

     public static void Main(string[] args)
     {
         try
         {
             //load CustomerId, InstanceId and EnvironmentId in log4net global context
             GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
             GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
             GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

             // configure Windsor for dependency injection
             var container = new WindsorContainer().Install(Castle.Windsor.Installer.FromAssembly.This());

             // resolve all the startup tasks and run them
             var startupActivities = container.ResolveAll<IWantToRunAfterStartingTheBus>();
             foreach (var startupActivity in startupActivities)
             {
                 startupActivity.Start();
             }

             // go, go, go!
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
         /// <summary>
         /// Registers every IHandleMessages class in the assembly as transient, so each resolution
         /// creates a new handler instance.
         /// </summary>
         public void Install(IWindsorContainer container, IConfigurationStore store)
         {
             container.Register
                (
                    Classes.FromAssembly(Assembly.GetExecutingAssembly()).BasedOn<IHandleMessages>()
                    .WithService.AllInterfaces().LifestyleTransient()
                );
         }
     }

    public class StartupInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // Uses Windsor's default lifestyle, so each startup task is created once and resolved
            // by ResolveAll in Main.
            container.Register
                (
                    Classes.FromAssembly(Assembly.GetExecutingAssembly()).BasedOn<IWantToRunAfterStartingTheBus>()
                    .WithService.AllInterfaces()
                );
        }

    }

    public class RebusInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            try
            {
                // Runs first so that RebusConfigSettings.InputQueue already reflects the
                // environment when the transport is configured.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

                var rebusConfig = Configure.With(new CastleWindsorContainerAdapter(container))
                    .Options(o => 
                    {
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        o.SetMaxParallelism(RebusConfigSettings.Workers);
                        // Messages that still fail after RetryAttempts delivery attempts are moved
                        // to the "error" queue.
                        o.RetryStrategy("error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                        })
                    .Logging(l => l.Log4Net())
                    .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())
                    .Events(e => e.BeforeMessageSent += (bus, headers, message, context) =>  
                        {
                            // "-1" turns this off. Any other value adds the time-to-be-received
                            // and express headers to every outgoing message.
                            if (RebusConfigSettings.TimeToBeReceived != "-1")
                            {
                                headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                headers.Add("rbs2-express", "rebus-express");
                            }
                        }); ;       
                string azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                // When the Azure Service Bus URL variable is set and not whitespace, Azure Service
                // Bus is the transport. Otherwise the bus falls back to MSMQ with in-memory
                // timeouts.
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    string enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    rebusConfig
                         .Options(o =>
                         {
                             // Compression is enabled only when the variable equals "true",
                             // ignoring case. Any other value, or no value, leaves messages
                             // uncompressed.
                             if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", System.StringComparison.OrdinalIgnoreCase) == 0)
                             {
                                 o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                             }

                             o.UseShortTopicNames();

                         })
                        .Transport(t => t
                            .UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue)
                            .AutomaticallyRenewPeekLock()
                            )
                        .Start();
                }
                else
                {
                    rebusConfig
                        .Timeouts(x => x.StoreInMemory())
                        .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                        .Start();
                }
            }
            catch (Exception ex)
            {
                // Any configuration failure logs the error and ends the process with exit code 1
                // instead of running without a bus.
                _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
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
        // Registers a factory that replaces Rebus's default topic naming.
        configurer.Register<Rebus.Topic.ITopicNameConvention>(c => new ShortTopicNamesConvention());
    }

    class ShortTopicNamesConvention : Rebus.Topic.ITopicNameConvention
    {
        //Short topic name for load balancing
        public string GetTopic(Type type)
        {
            // Uses the type name without its namespace, so two types with the same name in
            // different namespaces share a topic. For example, AuthenticationRequest with
            // environment id "42" gives "AuthenticationRequest-42", and with no id it stays
            // "AuthenticationRequest".
            string topic = type.Name;
            string jkn_env_id = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            if (!string.IsNullOrEmpty(jkn_env_id))
            {
                topic = topic + "-" + jkn_env_id;
            }
            return topic;
        }
    }
}
