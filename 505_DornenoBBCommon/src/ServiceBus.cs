/*
 * Configures one process-wide Rebus bus over MSMQ and offers static Send, Reply and SendLocal
 * helpers. Initialise chooses a setup by the initiator string. The response and event-service
 * initiators get one-way clients that only send, while the processor initiator listens on the
 * input queue. Every setup routes all message types from UpdateFeedbackRequest's assembly to the
 * input queue and allows up to 5 delivery attempts before a message moves to the error queue. Both
 * queue names carry the instance-name prefix, and Initialise must run before Send or Reply, which
 * throw while Bus is null.
 */
using Dorneno.BB.ConfigurationSettings;
using Dorneno.BB.Messages;
using log4net;
using Rebus.Activation;
using Rebus.Bus;
using Rebus.Config;
using Rebus.Retry.Simple;
using Rebus.Routing.TypeBased;
using Rebus.Transport;
using Rebus.Threading.TaskParallelLibrary;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using R = Rebus.Routing;
using System.Diagnostics;
using Dorneno.Integrations.Configuration;

namespace Dorneno.BB.Common
{
    public class ServiceBus
    {
        #region Private

        private static readonly ILog Logger = LogManager.GetLogger(typeof(ServiceBus));

        private const string INPUT_QUEUE = "Dorneno.Integrations.BB.InputQueue";
        private const string INPUT_ERROR_QUEUE = "Dorneno.Integrations.BB.InputErrorQueue";

        /// <summary>
        /// These three values are the only initiators Initialise recognises; the comparison is
        /// exact and case-sensitive.
        /// </summary>
        public const string BerichtVerwerkResponse = "BerichtVerwerkResponse";
        public const string ConnectEventService = "ConnectEventService";
        public const string BerichtenBoxProcessor = "BerichtenBoxProcessor";

        #endregion Private

        #region Public

        /// <summary>
        /// Set by the first successful Initialise and shared by every helper in this class.
        /// </summary>
        public static IBus Bus { get; set; }

        #endregion Public

        #region Methods

        public static void Initialise(IContainerAdapter adapter, string initiator)
        {
            Logger.DebugFormat("ServiceBus is initializing.");

            // Once Bus is set, each branch returns early, so only the first setup takes effect. An
            // unrecognised initiator configures nothing, and a null initiator throws
            // NullReferenceException here.
            if (initiator.Equals(ServiceBus.BerichtVerwerkResponse))
            {
                if (ServiceBus.Bus != null)
                {
                    return;
                }
                InitialiseForBerichtVerwerkResponse(adapter);
            }
            else if (initiator.Equals(ServiceBus.ConnectEventService))
            {
                if (ServiceBus.Bus != null)
                {
                    return;
                }
                InitialiseForConnectEventService(adapter);
            }
            else if (initiator.Equals(ServiceBus.BerichtenBoxProcessor))
            {
                if (ServiceBus.Bus != null)
                {
                    return;
                }
                InitialiseForBerichtenBoxProcessor(adapter);
            }

            Logger.DebugFormat("ServiceBus initialised successfully.");
        }

        private static void InitialiseForBerichtVerwerkResponse(IContainerAdapter adapter)
        {
            // One-way client: this process sends to the input queue but has no queue of its own to
            // receive from.
            Bus = Configure.With(adapter)
                .Logging(Log4Net)
                    .Options(b => b.RetryStrategy(GetInstanceQueueName(INPUT_ERROR_QUEUE), 5))
                .Transport(t =>
                 t.UseMsmqAsOneWayClient())
                .Routing(r => r.TypeBased().MapAssemblyOf<UpdateFeedbackRequest>(GetInstanceQueueName(INPUT_QUEUE)))
                .Start();
        }

        private static void InitialiseForBerichtenBoxProcessor(IContainerAdapter adapter)
        {
            // Only this setup listens on the input queue, the same queue its routing targets, so
            // messages sent through this bus come back to this process.
            Bus = Configure.With(adapter)
               .Logging(Log4Net)
                   .Options(b => b.RetryStrategy(GetInstanceQueueName(INPUT_ERROR_QUEUE), 5))
               .Transport(t =>
                t.UseMsmq(GetInstanceQueueName(INPUT_QUEUE)))
               .Routing(r => r.TypeBased().MapAssemblyOf<UpdateFeedbackRequest>(GetInstanceQueueName(INPUT_QUEUE)))
               .Start();
        }

        private static void InitialiseForConnectEventService(IContainerAdapter adapter)
        {
            Bus = Configure.With(adapter)
                         .Logging(Log4Net)
                             .Options(b => b.RetryStrategy(GetInstanceQueueName(INPUT_ERROR_QUEUE), 5))
                         .Transport(t =>
                          t.UseMsmqAsOneWayClient())
                         .Routing(r => r.TypeBased().MapAssemblyOf<UpdateFeedbackRequest>(GetInstanceQueueName(INPUT_QUEUE)))
                         .Start();
        }

        /// <summary>
        /// With a debugger attached, Rebus logs to the console instead of log4net.
        /// </summary>
        private static void Log4Net(RebusLoggingConfigurer configurer)
        {
            if (Debugger.IsAttached)
            {
                configurer.Console();
                return;
            }
            configurer.Log4Net();
        }

        /// <summary>
        /// Gets the name of the instance queue.
        /// Append Instance Name to the Queue configured in app .config.
        /// </summary>
        /// <param name="queueName">The queue.</param>
        /// <returns></returns>
        private static string GetInstanceQueueName(string queueName)
        {
            // For an instance name of "A", the input queue becomes
            // "A.Dorneno.Integrations.BB.InputQueue". A null or empty name leaves the queue name
            // unchanged.
            var instanceName = BootStraper.configurationSettingManager.Metadata.InstanceName;
            return string.IsNullOrEmpty(instanceName) ? queueName : instanceName + "." + queueName;
        }

        public static Task Send(BaseMessage message)
        {
            if (Bus == null)
                throw new InvalidOperationException("REBUS not configured to Send messages.");
            // The destination comes from the type-based routing, which sends to the input queue.
            return Bus.Send(message);
        }

        public static Task Reply(BaseMessage message)
        {
            if (Bus == null)
                throw new InvalidOperationException("REBUS not configured to Reply messages.");

            // Reply answers the message currently being handled, so it belongs inside a message
            // handler.
            return Bus.Reply(message);
        }

        public static Task SendLocal(BaseMessage message)
        {
            // There is no null check here, so calling this before Initialise throws
            // NullReferenceException rather than InvalidOperationException.
            return Bus.SendLocal(message);
        }

        #endregion Methods
    }
}
