/*
 * Builds and starts Rebus buses over MSMQ for four roles: two reception services that pass
 * messages on, and two handlers that consume them. Each Initialize method gets its input and error
 * queue names from GetInstanceQueueName. That method reads instance metadata from BootStraper, so
 * BootStraper must be set up before any bus is created. The event and notification reception buses
 * route every message type in the assembly of NotificationMessage to the matching handler queue,
 * while the handler buses only listen. All four share the same logging choice, JSON settings and
 * retry settings.
 */
using Dorneno.Integrations.Configuration;
using log4net;
using Rebus.Activation;
using Rebus.Bus;
using Rebus.Config;
using Rebus.Logging;
using Rebus.Retry.Simple;
using Rebus.Routing.TypeBased;
using Rebus.Serialization.Json;
using Rebus.Transport;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace StUFBG.Messaging
{
    public class ServiceBusConfigurer
    {
        private static readonly log4net.ILog logger = LogManager.GetLogger(typeof(ServiceBusConfigurer));
        /// <summary>
        /// Each handler queue is shared by a sender and a receiver: the reception service bus
        /// routes to the same constant the handler bus listens on, so renaming only one side breaks
        /// delivery.
        /// </summary>
        public const string EVENT_RECEPTION_HANDLER_QUEUE = "Dorneno.Integrations.StUFBG.StUFBGSubscriptionQueue";
        public const string EVENT_RECEPTION_HANDLER_ERROR_QUEUE = "Dorneno.Integrations.StUFBG.StUFBGSubscriptionQueueErrorQueue";
        
        /// <summary>
        /// Input and error queues of the event reception service bus; like every constant here,
        /// they get the instance prefix before use.
        /// </summary>
        public const string EVENT_RECEPTION_SERVICE_QUEUE = "Dorneno.Integrations.StUFBG.EventRecptionServiceQueue";
        public const string EVENT_RECEPTION_SERVICE_ERROR_QUEUE = "Dorneno.Integrations.StUFBG.EventRecptionServiceErrorQueue";
        
        public const string NOTIFICATION_RECEPTION_SERVICE_QUEUE = "Dorneno.Integrations.StUFBG.NotificationRecptionServiceQueue";
        public const string NOTIFICATION_RECEPTION_SERVICE_ERROR_QUEUE = "Dorneno.Integrations.StUFBG.NotificationRecptionServiceErrorQueue";

        /// <summary>
        /// This is both the notification handler's input queue and the routing target of the
        /// notification reception service bus.
        /// </summary>
        public const string NOTIFICATION_RECEPTION_HANDLER_QUEUE = "Dorneno.Integrations.StUFBG.ProcessNotificationQueue";
        public const string NOTIFICATION_RECEPTION_HANDLER_ERROR_QUEUE = "Dorneno.Integrations.StUFBG.ProcessNotificationErrorQueue";


        /// <summary>
        /// Creates the bus the event reception service listens on, sending onward to the event
        /// handler queue. All three names are resolved before Configure runs, so missing metadata
        /// throws before any bus starts.
        /// </summary>
        public static IBus InitializeForEventReceptionService(IContainerAdapter adapter)
        {
            logger.Debug("Initializing Rebus for Event Reception Service...");

            string eventReceptionServiceErrorQueue = GetInstanceQueueName(EVENT_RECEPTION_SERVICE_ERROR_QUEUE);
            string eventReceptionServiceQueue = GetInstanceQueueName(EVENT_RECEPTION_SERVICE_QUEUE);
            // Used only as the routing target below. With instance name A, both this bus's own
            // queue and the target get the "A." prefix, which pairs the service and handler of one
            // instance.
            string eventReceptionHandlerQueue = GetInstanceQueueName(EVENT_RECEPTION_HANDLER_QUEUE);

            // TypeNameHandling.All below writes .NET type names into the JSON, so sender and
            // receiver must load the same message types for deserialization to succeed.
            var bus = Configure.With(adapter)
                        .Logging(Log4Net)
                        .Options(b => 
                        {
                            // Up to 5 delivery attempts per message before it moves to this bus's
                            // own error queue, with second-level retries turned off; all four
                            // buses use the same values.
                            b.RetryStrategy(eventReceptionServiceErrorQueue, 5, false, Int32.MaxValue, 10, 10);
                        })
                        .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                        .Transport(t => ConfigureTransport(t, eventReceptionServiceQueue))                        
                        .Routing(r => r.TypeBased().MapAssemblyOf<Dorneno.Integrations.ExternalData.Messages.NotificationMessage>(eventReceptionHandlerQueue))
                        .Start();
            if (bus == null)
            {
                throw new Exception("Failed to initialize Rebus for Event Reception Service.");
            }
         
            logger.Debug("initialized Rebus successfully for Event Reception Service.");
            return bus;
        }

        /// <summary>
        /// Handler-side bus for event updates. It listens on the queue the event reception service
        /// routes to and sets no routing, so it only consumes.
        /// </summary>
        public static IBus InitializeForProcessEventUpdateHandler(IContainerAdapter adapter)
        {
            logger.Debug("Initializing Rebus for Process Event Update Handler...");

            string eventReceptionHandlerErrorQueue = GetInstanceQueueName(EVENT_RECEPTION_HANDLER_ERROR_QUEUE);
            string eventReceptionHandlerQueue = GetInstanceQueueName(EVENT_RECEPTION_HANDLER_QUEUE);

            var bus = Configure.With(adapter)
                        .Logging(Log4Net)
                        .Options(b => 
                        {
                            b.RetryStrategy(eventReceptionHandlerErrorQueue, 5, false, Int32.MaxValue, 10, 10);
                        })
                        .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                        .Transport(t => ConfigureTransport(t, eventReceptionHandlerQueue))
                        .Start();
            if(bus == null)
            {
                throw new Exception("Failed to initialize Rebus for Process Event Update Handler.");
            }

            logger.Debug("initialized Rebus successfully for Process Event Update Handler.");
            return bus;
        }

        /// <summary>
        /// Same shape as the event reception service, but for notifications: it listens on its own
        /// service queue and routes assembly messages to the notification handler queue.
        /// </summary>
        public static IBus InitializeForProcessNotificationReceptionService(IContainerAdapter adapter)
        {
            logger.Debug("Initializing Rebus for Notification Service...");

            string notificationServiceErrorQueue = GetInstanceQueueName(NOTIFICATION_RECEPTION_SERVICE_ERROR_QUEUE);
            string notificationServicerQueue = GetInstanceQueueName(NOTIFICATION_RECEPTION_SERVICE_QUEUE);
            string notificationHandlerQueue = GetInstanceQueueName(NOTIFICATION_RECEPTION_HANDLER_QUEUE);

            var bus = Configure.With(adapter)
                        .Logging(Log4Net)
                        .Options(b =>
                        {
                            b.RetryStrategy(notificationServiceErrorQueue, 5, false, Int32.MaxValue, 10, 10);
                        })
                        .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                        .Transport(t => ConfigureTransport(t, notificationServicerQueue))
                        .Routing(r => r.TypeBased().MapAssemblyOf<Dorneno.Integrations.ExternalData.Messages.NotificationMessage>(notificationHandlerQueue))
                        .Start();
            if (bus == null)
            {
                throw new Exception("Failed to initialize Rebus for Notification Service.");
            }

            logger.Debug("initialized Rebus successfully for Notification Service.");
            return bus;
        }

        /// <summary>
        /// Consumer bus for notifications. It listens on the queue the notification reception
        /// service routes to and, having no routing, only receives.
        /// </summary>
        public static IBus InitializeForProcessNotificationHandler(IContainerAdapter adapter)
        {
            logger.Debug("Initializing Rebus for Process Notification Handler...");

            string notificationHandlerErrorQueue = GetInstanceQueueName(NOTIFICATION_RECEPTION_HANDLER_ERROR_QUEUE);
            string notificationHandlerQueue = GetInstanceQueueName(NOTIFICATION_RECEPTION_HANDLER_QUEUE);

            var bus = Configure.With(adapter)
                        .Logging(Log4Net)
                        .Options(b =>
                        {
                            b.RetryStrategy(notificationHandlerErrorQueue, 5, false, Int32.MaxValue, 10, 10);
                        })
                        .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                        .Transport(t => ConfigureTransport(t, notificationHandlerQueue))
                        .Start();
            if (bus == null)
            {
                throw new Exception("Failed to initialize Rebus for Process Notification Handler.");
            }

            logger.Debug("initialized Rebus successfully for Process Notification Handler.");
            return bus;
        }

        /// <summary>
        /// Builds the queue name a bus listens on or routes to. With an instance name "A",
        /// "Dorneno.Integrations.StUFBG.ProcessNotificationQueue" becomes
        /// "A.Dorneno.Integrations.StUFBG.ProcessNotificationQueue". Without one, or in container
        /// mode, the constant is used unchanged. Throws if the configuration metadata has not been
        /// loaded, so this must run only after BootStraper has set it up.
        /// </summary>
        private static string GetInstanceQueueName(string queueName)
        {
            logger.Debug("Generating instance queue name for '" + queueName + "'...");

            // The ?. operator sends both a null manager and a null Metadata to this throw, instead
            // of a NullReferenceException further down.
            if(BootStraper.configurationSettingManager?.Metadata == null)
            {
                throw new Exception("Instance metadata is not initialized.");
            }

            List<string> queueNameParts = new List<string>();

            //if instance name is not defined, bot not use it in queue name. This is used when we have only on instance of this stream.
            if (!Utility.IsContainerMode() && !string.IsNullOrWhiteSpace(BootStraper.configurationSettingManager.Metadata.InstanceName))
            {
                logger.Debug($"Adding instance name '{BootStraper.configurationSettingManager.Metadata.InstanceName}' to queue {queueName}.");
                queueNameParts.Add(BootStraper.configurationSettingManager.Metadata.InstanceName);
            }

            queueNameParts.Add(queueName);

            // Drops blank parts. A blank queueName would leave an empty list, so Join would return
            // an empty string, which ConfigureTransport then treats as a one-way client.
            queueNameParts = queueNameParts.Where(x => !string.IsNullOrWhiteSpace(x)).ToList();

            string instanceQueueName = String.Join(".", queueNameParts);
            logger.Debug("Complete instance queue name is '" + instanceQueueName + "'");
            return instanceQueueName;
        }

        /// <summary>
        /// Passed to Logging() as the logging configurer. Under an attached debugger Rebus logs to
        /// the console at Debug level; otherwise it logs through log4net.
        /// </summary>
        private static void Log4Net(RebusLoggingConfigurer configurer)
        {
            if (Debugger.IsAttached)
                configurer.Console(LogLevel.Debug);
            else
                configurer.Log4Net();
        }

        private static void ConfigureTransport(StandardConfigurer<ITransport> t, string queueName)
        {
            // A blank name means the bus has no input queue: a one-way client can send but
            // receives nothing. None of the queue constants here is blank, so each Initialize
            // method gets a full MSMQ endpoint with its own input queue.
            bool oneWayClient = string.IsNullOrWhiteSpace(queueName);

            logger.Debug("Transport=MSMQ");

            if (oneWayClient)
                t.UseMsmqAsOneWayClient();
            else
                t.UseMsmq(queueName);

            logger.Debug($"Successfully configured transport.");
        }
    }
}
