/*
 * Builds and starts the Rebus buses for the StUF ZKN reception service, the synchronous and
 * asynchronous reception handlers, and the notification handler and service. Each initializer
 * turns base queue names into per-instance names through GetInstanceQueueName. It then configures
 * Newtonsoft JSON with full type names and a five-attempt retry strategy with an error queue, and
 * calls ConfigureTransport, which picks Azure Service Bus, RabbitMQ or MSMQ. The two service
 * initializers route outgoing messages to handler queues; the notification service only sends
 * because it passes no input queue. Instance metadata on the configuration setting manager must be
 * set before any initializer runs, or queue naming throws.
 */
using log4net;
using Newtonsoft.Json;
using Rebus.Activation;
using Rebus.Bus;
using Rebus.Config;
using Rebus.Logging;
using Rebus.Retry.Simple;
using Rebus.Routing.TypeBased;
using Rebus.Serialization;
using Rebus.Serialization.Json;
using Dorneno.Integrations.Messaging;
using Dorneno.Integrations.StUFZKN.Messages;
using Rebus.Transport;
using System;
using System.Diagnostics;
using System.Linq;

namespace Dorneno.Integrations.StUFZKN.Messaging
{
    public static class ServiceBusConfigurer
    {
        #region [Settings Keys]
        /// <summary>
        /// Base queue names; each is combined with the instance identity, and sometimes a replica
        /// id, before it reaches Rebus.
        /// </summary>
        public const string RECEPTION_HANDLER_QUEUE = "Dorneno.Integrations.StUFZKN.ReceptionHandlerQueue";
        public const string RECEPTION_HANDLER_ERROR_QUEUE = "Dorneno.Integrations.StUFZKN.ReceptionHandlerErrorQueue";
        public const string RECEPTION_HANDLER_SYNC_QUEUE = "Dorneno.Integrations.StUFZKN.ReceptionHandlerSyncQueue";
        public const string RECEPTION_HANDLER_SYNC_ERROR_QUEUE = "Dorneno.Integrations.StUFZKN.ReceptionHandlerSyncErrorQueue";
        public const string RECEPTION_SERVICE_QUEUE = "Dorneno.Integrations.StUFZKN.ReceptionServiceQueue";
        public const string RECEPTION_SERVICE_ERROR_QUEUE = "Dorneno.Integrations.StUFZKN.ReceptionServiceErrorQueue";
        public const string SEND_NOTIFICATION_HANDLER_QUEUE = "Dorneno.Integrations.StUFZKN.SendNotificationHandlerQueue";
        public const string SEND_NOTIFICATION_HANDLER_ERROR_QUEUE = "Dorneno.Integrations.StUFZKN.SendNotificationHandlerErrorQueue";

        /// <summary>
        /// Setting key read as an integer; InitializeForReceptionHandler clamps its value to the
        /// range 1 to 16.
        /// </summary>
        private const string SERVICEBUSWORKERS = "ServiceBusWorkers";
        private const int SERVICEBUSWORKERS_MINVALUE = 1;
        private const int SERVICEBUSWORKERS_MAXVALUE = 16; //See issue # 25 for details
        #endregion

        #region [Initialize]

        /// <summary>
        /// Replica suffix cached for the whole process by GetReplicaId, so every queue name built
        /// here uses the same id.
        /// </summary>
        static string ReplicaId;
        /// <summary>
        /// Starts the reception service bus, whose own input queue may be unique per replica, and
        /// routes reception messages to the sync or async handler queues.
        /// </summary>
        public static IBus InitializeForReceptionService(IContainerAdapter adapter)
        {
            logger.Debug("Initializing Rebus for Reception Service...");
            var typeAssembly = typeof(Dorneno.Integrations.StUFZKN.Messages.ZAKLK01Request).Assembly;
            string mayHaveReplicaValue = Dorneno.Integrations.Configuration.EnvironmentVariable.Get("StUF_MayHaveReplica");

            var receptionServiceErrorQueue = GetInstanceQueueName(RECEPTION_SERVICE_ERROR_QUEUE);
            // A missing or blank variable counts as true; any other value must parse as a boolean,
            // so 'false' turns the replica suffix off while 'no' makes Convert.ToBoolean throw a
            // FormatException.
            bool mayHaveReplica = string.IsNullOrWhiteSpace(mayHaveReplicaValue) || Convert.ToBoolean(mayHaveReplicaValue);
            // Only this input queue can get the replica suffix; the error queue and the handler
            // queues that messages are routed to keep one name per instance.
            var receptionServiceQueue = GetInstanceQueueName(RECEPTION_SERVICE_QUEUE, mayHaveReplica);
            var receptionHandlerSyncQueue = GetInstanceQueueName(RECEPTION_HANDLER_SYNC_QUEUE);
            var receptionHandlerQueue = GetInstanceQueueName(RECEPTION_HANDLER_QUEUE);

            var rebus = Configure.With(adapter)
                .Logging(Log4Net)
                .Serialization(s => s.UseNewtonsoftJson(new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
                .Options(b => b.RetryStrategy(errorQueueName: receptionServiceErrorQueue, maxDeliveryAttempts: 5))
                .Transport(t => ConfigureTransport(t, receptionServiceQueue /*This queue should be uniqe to this instance*/, mayHaveReplica: mayHaveReplica))
                .Routing(r => r.TypeBased()
                .MapWithRoute(typeAssembly, "synchronous_queue", receptionHandlerSyncQueue) //Route to another queue if it's sync message.) 
                .MapWithRoute(typeAssembly, "asynchronous_queue", receptionHandlerQueue) //Route to another queue if it's async message.)
                .MapFallback(receptionHandlerQueue) //Fallback
                ).Start();

            if (rebus == null)
                throw new Exception("Failed to initialize Rebus for Reception Service.");

            logger.Debug("initialized Rebus successfully for Reception Service.");
            return rebus;
        }
        #endregion


        #region [For ReceptionHandler]
        /// <summary>
        /// The asynchronous handler uses the defaults of the shared initializer: one worker and no
        /// extra parallelism.
        /// </summary>
        public static IBus InitializeForReceptionHandlerAsync(IContainerAdapter adapter)
        {
            return InitializeForReceptionHandler(adapter, RECEPTION_HANDLER_QUEUE, RECEPTION_HANDLER_ERROR_QUEUE);
        }

        public static IBus InitializeForReceptionHandlerSync(IContainerAdapter adapter)
        {
            // Worker count comes from the ServiceBusWorkers setting and defaults to 2; for the
            // parallelism flag Convert.ToBoolean returns false on a null string and throws on text
            // that is not a boolean.
            var serviceBusWorkers = Configuration.BootStraper.configurationSettingManager
                .GetIntegerValue(SERVICEBUSWORKERS,
                defaultValue: 2 // See https://github.com/rebus-org/Rebus/issues/1090
                );
            bool increasedStufZKNServiceBusParallelism = Convert.ToBoolean(Dorneno.Integrations.Configuration.EnvironmentVariable.Get("StUFZKN_IncreasedStufZKNServiceBusParallelism"));

            logger.Debug($"Initialized ReceptionHandlerSync with IncreasedStufZKNServiceBusParallelism as {increasedStufZKNServiceBusParallelism} and ServiceBusWorkers as {serviceBusWorkers}");
            return InitializeForReceptionHandler(adapter, RECEPTION_HANDLER_SYNC_QUEUE, RECEPTION_HANDLER_SYNC_ERROR_QUEUE, serviceBusWorkers, increasedStufZKNServiceBusParallelism);
        }

        /// <summary>
        /// Shared by both reception handlers; it clamps the worker count, names the queues for the
        /// instance, and starts a bus that receives from the given input queue.
        /// </summary>
        static IBus InitializeForReceptionHandler(IContainerAdapter adapter, string inputQueue, string errorQueue, int serviceBusWorkers = 1, bool increasedStufZKNServiceBusParallelism = false)
        {
            logger.Debug("Initializing Rebus for Reception Handler with input queue '" + inputQueue + "'...");
            // Out-of-range counts are clamped with a warning, so 0 becomes 1 and 20 becomes 16.
            if (serviceBusWorkers < SERVICEBUSWORKERS_MINVALUE)
            {
                logger.Warn($"Setting 'ServiceBusWorkers' is configured with invalid value '{serviceBusWorkers}'. It should be higher than '{SERVICEBUSWORKERS_MINVALUE - 1}'. Using value '{SERVICEBUSWORKERS_MINVALUE}' for 'ServiceBusWorkers'.");
                serviceBusWorkers = SERVICEBUSWORKERS_MINVALUE;
            }
            else if (serviceBusWorkers > SERVICEBUSWORKERS_MAXVALUE) //See issue # 25 for details
            {
                logger.Warn($"Setting 'ServiceBusWorkers' is configured with invalid value '{serviceBusWorkers}'. Maximum allowed value is '{SERVICEBUSWORKERS_MAXVALUE}'. Using value '{SERVICEBUSWORKERS_MAXVALUE}' for 'ServiceBusWorkers'.");
                serviceBusWorkers = SERVICEBUSWORKERS_MAXVALUE;
            }

            var errorQueueName = GetInstanceQueueName(errorQueue);
            var inputQueueName = GetInstanceQueueName(inputQueue);

            var rebus = Configure.With(adapter)
                .Logging(Log4Net)
                .Serialization(s => s.UseNewtonsoftJson(new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
                .Options(b =>
                {
                    b.RetryStrategy(errorQueueName: errorQueueName, maxDeliveryAttempts: 5);
                    b.SetNumberOfWorkers(serviceBusWorkers);
                    // Parallelism equals the worker count, doubled when the flag is set, so 3
                    // workers allow up to 6 messages at once.
                    b.SetMaxParallelism(serviceBusWorkers * (increasedStufZKNServiceBusParallelism ? 2 : 1));
                })
                .Transport(t => ConfigureTransport(t, inputQueueName, true))
                .Start();

            if (rebus == null)
                throw new Exception("Failed to initialize Rebus for Reception Handler with input queue '" + inputQueue + "'.");

            logger.Debug("initialized Rebus successfully for Reception Handler with input queue '" + inputQueue + "'.");
            return rebus;
        }
        #endregion

        #region [For SendNotificationHandler]

        public static IBus InitializeForSendNotificationHandler(IContainerAdapter adapter)
        {
            logger.Debug("Initializing Rebus for Notification Handler...");
            var sendNotificationHandlerErrorQueue = GetInstanceQueueName(SEND_NOTIFICATION_HANDLER_ERROR_QUEUE);
            var sendNotificationHandlerQueue = GetInstanceQueueName(SEND_NOTIFICATION_HANDLER_QUEUE);

            var rebus = Configure.With(adapter)
                .Logging(Log4Net)
                .Serialization(s => s.UseNewtonsoftJson(new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
                .Options(b => b.RetryStrategy(errorQueueName: sendNotificationHandlerErrorQueue, maxDeliveryAttempts: 5))
                .Transport(t => ConfigureTransport(t, sendNotificationHandlerQueue, true))
                .Start();

            if (rebus == null)
                throw new Exception("Failed to initialize Rebus for Notification Handler.");

            logger.Debug("initialized Rebus successfully for Notification Handler.");
            return rebus;
        }
        #endregion

        #region [For SendNotificationService]

        public static IBus InitializeForSendNotificationService(IContainerAdapter adapter)
        {
            logger.Debug("Initializing Rebus for Notification Service...");
            // Reuses the handler's error queue name; since ConfigureTransport gets a null queue
            // name, this bus is a one-way client that only sends.
            var sendNotificationHandlerErrorQueue = GetInstanceQueueName(SEND_NOTIFICATION_HANDLER_ERROR_QUEUE);
            var sendNotificationHandlerQueue = GetInstanceQueueName(SEND_NOTIFICATION_HANDLER_QUEUE);

            var rebus = Configure.With(adapter)
                .Logging(Log4Net)
                .Serialization(s => s.UseNewtonsoftJson(new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
                .Options(b => b.RetryStrategy(errorQueueName: sendNotificationHandlerErrorQueue, maxDeliveryAttempts: 5))
                .Transport(t => ConfigureTransport(t, null))
                .Routing(r => r.TypeBased()
                .MapWithRoute(typeof(Dorneno.Integrations.StUFZKN.Messages.SendCaseNotificationRequest).Assembly, "notification_queue", sendNotificationHandlerQueue)
                ).Start();

            if (rebus == null)
                throw new Exception("Failed to initialize Rebus for Notification Service.");

            logger.Debug("initialized Rebus successfully for Notification Service.");
            return rebus;
        }
        #endregion

        #region [Log4Net LogWrapper]
        static void Log4Net(RebusLoggingConfigurer configurer)
        {
            // With a debugger attached, Rebus logs to the console at Debug level; otherwise it
            // writes through log4net.
            if (Debugger.IsAttached)
            {
                //Use console logging if debgger is attached
                configurer.Console(LogLevel.Debug);
            }
            else
            {
                configurer.Log4Net();
            }
        }

        private static readonly log4net.ILog logger = LogManager.GetLogger(typeof(ServiceBusConfigurer));
        #endregion

        /// <summary>
        /// Builds '&lt;instance&gt;.&lt;queue&gt;[.&lt;replica&gt;]', using the instance id in
        /// container mode and the instance name otherwise, and drops blank parts before joining
        /// with dots. For example, instance id 'inst1', the reception service queue and replica
        /// '7d9f-abcde' give 'inst1.Dorneno.Integrations.StUFZKN.ReceptionServiceQueue.7d9f-abcde'.
        /// Outside container mode the replica part is never added.
        /// </summary>
        static string GetInstanceQueueName(string queueName, bool mayHaveReplica = false)
        {
            logger.Debug("Generating instance queue name for '" + queueName + "'...");
            // Precondition: the configuration setting manager and its metadata must be set before
            // any bus is initialized.
            if (Configuration.BootStraper.configurationSettingManager?.Metadata == null) throw new Exception("Instance metadata is not initialized.");

            var queueNameParts = new System.Collections.Generic.List<string>();
            if (Configuration.Utility.IsContainerMode())
            {
                queueNameParts.Add(Configuration.BootStraper.configurationSettingManager.Metadata.InstanceId);
            }
            else
            {
                queueNameParts.Add(Configuration.BootStraper.configurationSettingManager.Metadata.InstanceName);
            }

            queueNameParts.Add(queueName); //Add original queue name

            if (Configuration.Utility.IsContainerMode() && mayHaveReplica) queueNameParts.Add(GetReplicaId());

            queueNameParts = queueNameParts.Where(x => !string.IsNullOrWhiteSpace(x)).ToList();
            var resultingQueueName = string.Join(".", queueNameParts);
            logger.Debug("Complete instance queue name is '" + resultingQueueName + "'");
            return resultingQueueName;
        }

        /// <summary>
        /// Derives the replica id from the last two dash-separated parts of the pod name, so
        /// 'stuf-reception-7d9f-abcde' yields '7d9f-abcde'. A blank variable, a name with fewer
        /// than three parts, or an exception falls back to a new GUID. The first result is cached,
        /// and every later call returns it.
        /// </summary>
        static string GetReplicaId()
        {
            if (!string.IsNullOrEmpty(ReplicaId))
            {
                logger.Debug("ReplicaId: '" + ReplicaId + "'");
                return ReplicaId;
            }

            try
            {
                logger.Debug("Generating ReplicaId...");
                var podName = Dorneno.Integrations.Configuration.EnvironmentVariable.Get("StUF_PodName");
                if (!string.IsNullOrWhiteSpace(podName))
                {
                    logger.Debug("PodName: '" + podName + "'");
                    var val = podName.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    if (val.Length >= 3)
                    {
                        // Skip keeps only the final two segments, whatever the total count, as
                        // long as it is at least three.
                        ReplicaId = string.Join("-", val.Skip(val.Length - 2));
                    }
                }
            }
            catch (Exception ex) { logger.Error(ex); }

            if (string.IsNullOrEmpty(ReplicaId)) ReplicaId = Guid.NewGuid().ToString();

            logger.Debug("Generated ReplicaId: " + ReplicaId);
            return ReplicaId;
        }

        static void ConfigureTransport(StandardConfigurer<ITransport> t, string queueName, bool isLongRunningProcess = false, bool mayHaveReplica = false)
        {
            logger.Debug("Configuring transport with QueueName:'" + queueName + "'...");
            string azureServiceBus_Connection_string = null;

            //If container solution then must use azure service bus
            if (Configuration.Utility.IsContainerMode())
            {
                azureServiceBus_Connection_string = Dorneno.Integrations.Configuration.EnvironmentVariable.Get("StUF_AzureServiceBusConnectionString");
                if (string.IsNullOrWhiteSpace(azureServiceBus_Connection_string)) throw new Exception("Application is running in container. AzureServiceBus connection string not found.");
            }

            // A null or blank queue name makes every transport kind a send-only one-way client.
            bool oneway_client = string.IsNullOrWhiteSpace(queueName);
            if (!string.IsNullOrWhiteSpace(azureServiceBus_Connection_string))
            {
                logger.Debug("Transport=AzureServiceBus");
                // Forwards the long-running and replica flags, which only affect receiving Azure
                // endpoints.
                t.UseAzureServiceBus(queueName, azureServiceBus_Connection_string, oneway_client, isLongRunningProcess, mayHaveReplica);
            }
            else
            {
                var rabbitMqConnectionString = Configuration.BootStraper.configurationSettingManager?.RabbitMqUrl;
                if (!string.IsNullOrWhiteSpace(rabbitMqConnectionString))
                {
                    logger.Debug("Transport=RabbitMq");
                    if (oneway_client)
                        t.UseRabbitMqAsOneWayClient(rabbitMqConnectionString);
                    else t.UseRabbitMq(rabbitMqConnectionString, queueName);
                }
                else
                {
                    logger.Debug("Transport=MSMQ");
                    if (oneway_client) t.UseMsmqAsOneWayClient();
                    else t.UseMsmq(queueName);
                }
            }

            logger.Debug("Successfully configured transport.");
        }
    }
}
