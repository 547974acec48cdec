/*
 * Hosts the component as a console process. Main tags log4net's global context with the customer,
 * instance and environment ids, then builds a Windsor container from the installers in this
 * assembly. These installers register the message handlers and the startup components.
 * RebusInstaller configures and starts the bus during installation, using Azure Service Bus when
 * its URL variable is set and MSMQ otherwise. Main then runs each IWantToRunAfterStartingTheBus
 * component and blocks on console input.
 */
using Castle.Core.Logging;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.ITOps;
using log4net;
using log4net.Util;
using Rebus.CastleWindsor;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Handlers.Reordering;
using Rebus.Log4Net;
using Rebus.NHibernate;
using Rebus.Persistence.InMem;
using Rebus.Retry.Simple;
using Rebus.Routing;
using Rebus.Sagas;
using Rebus.Subscriptions;
using Rebus.Timeouts;
using Rebus.Topic;
using Rebus.Transport;
using System;
using System.Reflection;

public class RebusHost
{
   private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusHost));

   public static void Main(string[] args)
   {
      try
      {
         ((ContextPropertiesBase)GlobalContext.Properties)["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
         ((ContextPropertiesBase)GlobalContext.Properties)["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
         ((ContextPropertiesBase)GlobalContext.Properties)["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

         IWindsorContainer container = new WindsorContainer().Install(Castle.Windsor.Installer.FromAssembly.This());

         // These components run after the container is built, and the bus is started inside
         // RebusInstaller.Install during that build.
         foreach (var thingToRunAfterStartingTheBus in container.ResolveAll<IWantToRunAfterStartingTheBus>())
         {
            thingToRunAfterStartingTheBus.Start();
         }
         // Main blocks here until a character is read from the console.
         Console.Read();
      }
      catch (Exception ex)
      {
         _logger.Error(ex);
         Console.WriteLine(ex);
      }
   }

   #region Installers

   public class HandlerInstaller : IWindsorInstaller
   {
      public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
      {
         // Handlers are transient, so Windsor creates a new instance for each resolution. They are
         // registered under all their interfaces, so they can be resolved as IHandleMessages<T>.
         container.Register(
            Classes.FromAssembly(Assembly.GetExecutingAssembly()) // This assembly.
              .BasedOn<IHandleMessages>()
             .WithServiceAllInterfaces().LifestyleTransient()
         );

         // Handlers from the assembly that contains AuthenticationHandler are registered the same
         // way as those of this assembly.
         Assembly assemblySupportClasses = typeof(AuthenticationHandler).Assembly;
         container.Register(
            Classes.FromAssembly(assemblySupportClasses) // Load the components/handlers from a different assembly
               .BasedOn<IHandleMessages>()
               .WithServiceAllInterfaces().LifestyleTransient()
         );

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

   public interface IWantToRunAfterStartingTheBus
   {
      void Start();
   }

   public class RebusInstaller : IWindsorInstaller
   {
      public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
      {
         try
         {
            RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*.exe.config");
            var starter = Configure.With(new CastleWindsorContainerAdapter(container))
            .Options(o =>
            {
               // AuthenticationHandler runs before any other handler of the same message. Workers
               // and maximum parallelism share one setting, so at most that many messages are
               // handled at once. Failed messages go to the "error" queue after RetryAttempts
               // deliveries.
               o.SpecifyOrderOfHandlers()
                   .First<AuthenticationHandler>();
               o.SetNumberOfWorkers(RebusConfigSettings.Workers);
               o.SetMaxParallelism(RebusConfigSettings.Workers);

               o.RetryStrategy("error", RebusConfigSettings.RetryAttempts);
            }).Logging(l => l.Log4Net()).Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All })).Routing(r => r.TypeBasedRoutingFromAppConfig()).Sagas(m => m.StoreInNDb()).Events(e =>
            {
               // TypeNameHandling.All in the serializer above writes .NET type names into each
               // message, so it deserializes to its concrete type. A TimeToBeReceived of "-1"
               // sends messages without these headers. Any other value is added as
               // time-to-be-received, and the message is marked express.
               e.BeforeMessageSent += (bus, headers, message, context) =>
               {
                  if (RebusConfigSettings.TimeToBeReceived != "-1")
                  {
                     headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                     headers.Add("rbs2-express", "rebus-express");
                  }
               };
            });
            // Azure is chosen only when the variable holds non-whitespace text.
            string azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
            if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
            {
               string enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
               starter.Options(o =>
               {
                  // Compression needs the value "true" in any letter case, so "TRUE" enables it
                  // and "1" does not.
                  if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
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
               // The MSMQ branch keeps timeouts in process memory, which does not survive a
               // restart, and uses StoreInNDb for subscriptions.
               starter
              .Timeouts(x => x.StoreInMemory()).Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue)).Subscriptions(m => m.StoreInNDb()).Start();
            }
         }
         catch (Exception ex)
         {
            _logger.Error("RebusInstaller.Install: " + ex.Message, ex);
            // A failed bus setup ends the process with exit code 1.
            Environment.Exit(1);
         }
      }
   }

   #endregion
}

/// <summary>
/// Registers a topic name convention that replaces Rebus's default with one built from the simple
/// type name.
/// </summary>
public static class ShortAndReadableTopicsRebusConfigurationExtensions
{
   public static void UseShortTopicNames(this OptionsConfigurer configurer)
   {
      configurer.Register<ITopicNameConvention>(
          c => new ShortTopicNamesConvention());
   }

   class ShortTopicNamesConvention : ITopicNameConvention
   {
      /// <summary>
      /// A type named OrderPlaced gives "OrderPlaced", or "OrderPlaced-Test" when the environment
      /// id is Test. The namespace is ignored, so types with the same name in different namespaces
      /// share a topic.
      /// </summary>
      public string GetTopic(Type type)
      {
         string topicName = type.Name;

         var enviromentName = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

         if (!string.IsNullOrEmpty(enviromentName))
         {
            topicName = topicName + "-" + enviromentName;

         }
         return topicName;
      }
   }
}
