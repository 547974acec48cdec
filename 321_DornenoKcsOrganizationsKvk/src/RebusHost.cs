/*
 * Hosts this assembly's handlers on a Rebus bus wired through Castle Windsor. Main tags log4net's
 * global context with ids from environment variables and installs every installer in the assembly.
 * It then runs each IWantToRunAfterStartingTheBus and blocks on console input. RebusInstaller
 * configures and starts the bus during that install. It uses Azure Service Bus, with
 * ShortTopicNamesConvention for topics, when a URL is set in the environment, and MSMQ otherwise.
 */
using Castle.MicroKernel;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using log4net;
using log4net.Appender;
using log4net.Core;
using System;
using System.Collections.Generic;
using System.Reflection;
using Rebus.Activation;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Msmq;
using Rebus.AzureServiceBus;
using Rebus.Routing.TypeBased;
using Rebus.Compression;
using Rebus.Bus;
using Rebus.Pipeline;
using Rebus.Persistence.InMem;
using Rebus.Timeouts;
using Rebus.Transport;
using Rebus.Injection;
using Rebus.Routing;
using Rebus.Topic;
using Rebus.Serialization.Json;
using Rebus.Retry.Simple;

public class RebusHost {

   static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

   public static void Main(string[] args) {

      try {
         // These properties become available to log4net layouts for every logger in the process,
         // so they are set before anything else runs.
         GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
         GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
         GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

         var container = new WindsorContainer().Install(Castle.Windsor.Installer.FromAssembly.This());
         // Resolving after Install means RebusInstaller has already started the bus when each
         // Start runs.
         var allRunners = container.ResolveAll<IWantToRunAfterStartingTheBus>();
         foreach (var startup in allRunners) {
            startup.Start();
         }
         // Console.Read blocks until a character or end of input arrives, and then Main returns.
         // With redirected or closed input it can return at once.
         Console.Read();
      }
      catch (Exception oEx) {
         _logger.Error(oEx);
         Console.WriteLine(oEx);
      }
   }

   public interface IWantToRunAfterStartingTheBus {

      void Start();
   }

   public class HandlerInstaller : IWindsorInstaller {

      public void Install(IWindsorContainer container, IConfigurationStore store) {
         // The transient lifestyle constructs a handler for each resolution, so handler fields
         // such as _logger are not shared between resolutions.
         container.Register(
             Classes.FromAssembly(Assembly.GetExecutingAssembly())
                 .BasedOn<IHandleMessages>()
                 .WithService.AllInterfaces()
                 .LifestyleTransient()
         );
      }
   }

   public class StartupInstaller : IWindsorInstaller {

      public void Install(IWindsorContainer container, IConfigurationStore store) {
         // No lifestyle is given, so Windsor's default singleton lifestyle applies to these
         // startup runners.
         container.Register(
             Classes.FromAssembly(Assembly.GetExecutingAssembly())
                 .BasedOn<IWantToRunAfterStartingTheBus>()
                 .WithService.AllInterfaces()
         );
      }
   }

   public class RebusInstaller : IWindsorInstaller {

      public void Install(IWindsorContainer container, IConfigurationStore store) {
         try {
            // Runs before the configuration below reads RebusConfigSettings values such as
            // InputQueue.
            RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");

            var Configure = Rebus.Config.Configure.With(new CastleWindsorContainerAdapter(container))
                 .Options(o => {
                    o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                    o.SetMaxParallelism(RebusConfigSettings.Workers);
                    // Messages that still fail after RetryAttempts deliveries go to the "error"
                    // queue. Second-level retries are off, and the error-details header may be up
                    // to Int32.MaxValue long.
                    o.RetryStrategy("error", RebusConfigSettings.RetryAttempts, false, Int32.MaxValue);
                 })
                 .Logging(l => l.Log4Net())
                 .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                 .Routing(r => r.TypeBasedRoutingFromAppConfig())
                 .Events(e => {
                    e.BeforeMessageSent += (IBus bus, Dictionary<string, string> headers, object message, OutgoingStepContext context) => {
                       // "-1" turns the expiry off. Any other value is added, together with the
                       // express header, to every outgoing message.
                       if (RebusConfigSettings.TimeToBeReceived != "-1") {
                          headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                          headers.Add("rbs2-express", "rebus-express");
                       }
                    };
                 });

            string sAzureServiceBusURL = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
            if (!string.IsNullOrWhiteSpace(sAzureServiceBusURL)) {
               string sEnableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
               Configure.Options(o => {
                  // Only a value equal to "true", ignoring case, enables compression. "TRUE" does,
                  // but "1" or "yes" does not.
                  if (!string.IsNullOrEmpty(sEnableCompression) && string.Compare(sEnableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0) {
                     o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                  }
                  o.UseShortTopicNames();
               })
               .Transport(t => {
                  t.UseAzureServiceBus(sAzureServiceBusURL, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock();
               })
               .Start();
            } else {
               // Without Azure, deferred messages use an in-memory timeout store, so they are lost
               // when the process stops.
               Configure.Timeouts(x=> x.StoreInMemory())
               .Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
               .Start();
            }
         } catch (Exception ex) {
            _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
            // Any configuration failure ends the process with exit code 1, so a process supervisor
            // sees it as a failed exit.
            Environment.Exit(1);
         }
      }
   }
}

public static class ShortAndReadableTopicsRebusConfigurationExtensions {

   public static void UseShortTopicNames(this OptionsConfigurer configurer) {
      configurer.Register<ITopicNameConvention>(c => new ShortTopicNamesConvention());
   }

   class ShortTopicNamesConvention : ITopicNameConvention {
      /// <summary>
      /// Uses only the type's short name, so same-named types in different namespaces share a
      /// topic. For example, CreateOrganizationRequest with environment id "dev" becomes
      /// "CreateOrganizationRequest-dev", and with no id it stays "CreateOrganizationRequest".
      /// </summary>
      public string GetTopic(Type type) {
         var topicName = type.Name;
         var environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

         if (!string.IsNullOrEmpty(environmentId)) {
            topicName = topicName + "-" + environmentId;
         }

         return topicName;
      }
   }
}
