/*
 * Builds and holds the single Rebus bus for whichever service process starts it, and offers static
 * wrappers for sending and replying. A host calls Initialise once with its role name. The matching
 * private method then sets up logging, a retry strategy with an error queue, an MSMQ transport and
 * type-based routes, starts the bus and stores it in the shared static Bus property. Every queue
 * name passes through GetInstanceQueueName, so each named instance on a machine gets its own
 * queues. Send, Reply and SendLocal all go through the stored bus, so Initialise has to run first.
 */
using Rebus.Activation;
using Rebus.Config;
using Rebus.Logging;
using Rebus.Retry.Simple;
using Rebus.Routing.TypeBased;
using Rebus.Transport;
using Dorneno.Integrations.StUFLVO.Messages;
using System;
using System.Threading.Tasks;
using log4net;
using Rebus.Bus;
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.StUFLVO.Messages.Forward;

namespace Dorneno.Integrations.StUFLVO.Messaging
{
    //The ServiceBus.cs class handles creating of the REBUS intance, containing configuration details.
    public class ServiceBus
    {
        /// <summary>
        /// Logger for this class's own initialisation messages; logging inside the bus is set up
        /// separately through the Log4Net helper.
        /// </summary>
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(ServiceBus));
        /// <summary>
        /// Base queue names, each used only after GetInstanceQueueName adds the instance prefix.
        /// The reception service and processor route to each other's queues, and several roles
        /// route forward requests to the forwarder queue.
        /// </summary>
        private const string RECEPTION_SERVICE_QUEUE = "Dorneno.Integrations.StUFLVO.OLOReceptionServiceQueue";
        private const string RECEPTION_SERVICE_ERROR_QUEUE = "Dorneno.Integrations.StUFLVO.OLOReceptionServiceErrorQueue";
        private const string OLOPROCESSOR_QUEUE = "Dorneno.Integrations.StUFLVO.OLOProcessorQueue";
        private const string OLOPROCESSOR_ERROR_QUEUE = "Dorneno.Integrations.StUFLVO.OLOProcessorErrorQueue";
        private const string FORWARD_SERVICE_QUEUE = "Dorneno.Integrations.StUFLVO.ForwardServiceQueue";
        private const string FORWARD_SERVICE_ERROR_QUEUE = "Dorneno.Integrations.StUFLVO.ForwardErrorQueue";
        private const string FORWARDER_QUEUE = "Dorneno.Integrations.StUFLVO.ForwarderQueue";
        private const string FORWARDER_ERROR_QUEUE = "Dorneno.Integrations.StUFLVO.ForwarderErrorQueue";

        /// <summary>
        /// Holds the one started bus for the whole process. It is static and publicly settable, and
        /// Initialise treats any non-null value as already configured.
        /// </summary>
        public static IBus Bus { get; set; }

        /// <summary>
        /// Picks the configuration by exact, case-sensitive string match on initiator, and a null
        /// initiator throws NullReferenceException from Equals. Any other value leaves Bus
        /// unchanged and still reaches the success log.
        /// </summary>
        public static void Initialise(IContainerAdapter adapter, String initiator)
        {
            Logger.Debug("ServiceBus is initializing.");
            if (initiator.Equals("ReceptionService"))
            {
                // Only the first call in a process builds a bus. A later call returns early and
                // keeps the existing bus, even for a different role, and skips the success log.
                if (Bus != null) return;
                InitialiseForReceptionService(adapter);
            }
            else if (initiator.Equals("ForwardService"))
            {
                if (Bus != null) return;
                InitialiseForForwardService(adapter);
            }
            else if (initiator.Equals("CaseChangeService"))
            {
                if (Bus != null) return;
                InitialiseForCaseChangeService(adapter);
            }
            else if (initiator.Equals("Forwarder"))
            {
                if (Bus != null) return;
                InitialiseForForwarder(adapter);
            }
            else if (initiator.Equals("OLOCollector"))
            {
                if (Bus != null) return;
                InitialiseForOLOCollector(adapter);
            }
            else if (initiator.Equals("OLOProcessor"))
            {
                if (Bus != null) return;
                InitialiseForOLOProcessor(adapter);
            }
            Logger.Debug("ServiceBus initialised successfully.");
        }

        private static void InitialiseForReceptionService(IContainerAdapter adapter)
        {
            // Receives on the reception queue and maps the assemblies of CaseChangedRequest and
            // BusinessExceptionMessage to the processor queue. RetryStrategy lets Rebus try each
            // incoming message up to 5 times before moving it to the error queue.
            Bus = Configure.With(adapter)
                .Logging(Log4Net)
                .Options(b =>
                    b.RetryStrategy(GetInstanceQueueName(RECEPTION_SERVICE_ERROR_QUEUE), maxDeliveryAttempts: 5)
                )
                .Transport(t => t.UseMsmq(GetInstanceQueueName(RECEPTION_SERVICE_QUEUE)))
                .Routing(r => r
                    .TypeBased()
                    .MapAssemblyOf<CaseChangedRequest>(GetInstanceQueueName(OLOPROCESSOR_QUEUE))
                    .MapAssemblyOf<Base.Messages.BusinessExceptionMessage>(GetInstanceQueueName(OLOPROCESSOR_QUEUE)))
                .Start();
        }

        private static void InitialiseForOLOProcessor(IContainerAdapter adapter)
        {
            // Receives on the processor queue and sends forward requests to the forwarder queue.
            // Case-change and business-exception assemblies go back to the reception queue, which
            // mirrors the reception setup.
            Bus = Configure.With(adapter)
                .Logging(Log4Net)
                .Options(b =>
                    b.RetryStrategy(GetInstanceQueueName(OLOPROCESSOR_ERROR_QUEUE), maxDeliveryAttempts: 5)
                )
                .Transport(t => t.UseMsmq(GetInstanceQueueName(OLOPROCESSOR_QUEUE)))
                .Routing(r => r
                        .TypeBased()
                        .MapAssemblyOf<ForwardStufLvoRequest>(GetInstanceQueueName(FORWARDER_QUEUE))
                        .MapAssemblyOf<CaseChangedRequest>(GetInstanceQueueName(RECEPTION_SERVICE_QUEUE))
                        .MapAssemblyOf<Base.Messages.BusinessExceptionMessage>(GetInstanceQueueName(RECEPTION_SERVICE_QUEUE)))
                .Start();
        }

        private static void InitialiseForForwardService(IContainerAdapter adapter)
        {
            // Receives on its own queue and sends all three mapped assemblies to the forwarder
            // queue.
            Bus = Configure.With(adapter)
                .Logging(Log4Net)
                .Options(b =>
                    b.RetryStrategy(GetInstanceQueueName(FORWARD_SERVICE_ERROR_QUEUE), maxDeliveryAttempts: 5)
                )
                .Transport(t => t.UseMsmq(GetInstanceQueueName(FORWARD_SERVICE_QUEUE)))
                .Routing(r => r
                        .TypeBased()
                        .MapAssemblyOf<ForwardStufLvoRequest>(GetInstanceQueueName(FORWARDER_QUEUE))
                        .MapAssemblyOf<CaseChangedRequest>(GetInstanceQueueName(FORWARDER_QUEUE))
                        .MapAssemblyOf<Base.Messages.BusinessExceptionMessage>(GetInstanceQueueName(FORWARDER_QUEUE)))
                .Start();
        }

        private static void InitialiseForCaseChangeService(IContainerAdapter adapter)
        {
            // UseMsmqAsOneWayClient gives a send-only bus with no input queue. This role can send,
            // but it never handles incoming messages, so Reply has nothing to answer here.
            Bus = Configure.With(adapter)
                .Logging(Log4Net)
                .Options(b =>
                    b.RetryStrategy(GetInstanceQueueName(RECEPTION_SERVICE_ERROR_QUEUE), maxDeliveryAttempts: 5)
                )
                .Transport(t => t.UseMsmqAsOneWayClient())
                .Routing(r => r
                        .TypeBased()
                        .MapAssemblyOf<ForwardStufLvoRequest>(GetInstanceQueueName(FORWARDER_QUEUE))
                        .MapAssemblyOf<CaseChangedRequest>(GetInstanceQueueName(FORWARDER_QUEUE))
                        .MapAssemblyOf<Base.Messages.BusinessExceptionMessage>(GetInstanceQueueName(FORWARDER_QUEUE)))
                .Start();
        }

        private static void InitialiseForForwarder(IContainerAdapter adapter)
        {
            // Receives on the forwarder queue and maps no routes, so this bus handles messages but
            // Send finds no destination for any message type.
            Bus = Configure.With(adapter)
                .Logging(Log4Net)
                .Options(b =>
                    b.RetryStrategy(GetInstanceQueueName(FORWARDER_ERROR_QUEUE), maxDeliveryAttempts: 5)
                )
                .Transport(t => t.UseMsmq(GetInstanceQueueName(FORWARDER_QUEUE)))
                .Start();
        }

        private static void InitialiseForOLOCollector(IContainerAdapter adapter)
        {
            // Send-only like the case-change setup, except that CaseChangedRequest's assembly goes
            // to the processor queue instead of the forwarder queue.
            Bus = Configure.With(adapter)
                .Logging(Log4Net)
                .Options(b =>
                    b.RetryStrategy(GetInstanceQueueName(RECEPTION_SERVICE_ERROR_QUEUE), maxDeliveryAttempts: 5)
                )
                .Transport(t => t.UseMsmqAsOneWayClient())
                .Routing(r => r
                        .TypeBased()
                        .MapAssemblyOf<ForwardStufLvoRequest>(GetInstanceQueueName(FORWARDER_QUEUE))
                        .MapAssemblyOf<CaseChangedRequest>(GetInstanceQueueName(OLOPROCESSOR_QUEUE))
                        .MapAssemblyOf<BusinessExceptionMessage>(GetInstanceQueueName(FORWARDER_QUEUE)))
                .Start();
        }

        #region Helper methods
        private static void Log4Net(RebusLoggingConfigurer configurer)
        {
            // Passed as a method group to Logging. With a debugger attached, Rebus logs to the
            // console at Debug level; otherwise it logs through log4net.
            if (System.Diagnostics.Debugger.IsAttached)
                configurer.Console(LogLevel.Debug);
            else
                configurer.Log4Net();
        }

        /// <summary>
        /// Constructs the name for a queue for this instance based on the configured instance name.
        /// </summary>
        /// <param name="queueName">The queue to attach the instance name to.</param>
        /// <returns>The instance-based name for the given queue.</returns>
        private static string GetInstanceQueueName(string queueName)
        {
            // Example: with instance name "Test", "Dorneno.Integrations.StUFLVO.ForwarderQueue"
            // becomes "Test.Dorneno.Integrations.StUFLVO.ForwarderQueue".
            string instanceName = Configuration.BootStraper.configurationSettingManager.Metadata.InstanceName;

            // A null or empty instance name leaves the base name unchanged, so an unnamed instance
            // uses the plain queue names.
            if (String.IsNullOrEmpty(instanceName)) return queueName;
            return instanceName + "." + queueName;
        }
        #endregion
        #region Send/Reply Message class methods
        /// <summary>
        /// The Send method will send a message asynchronously.
        /// </summary>
        /// <param name="message">The message that has to be sent.</param>
        /// <returns>The task of sending the message</returns>
        public static Task Send(BaseMessage message)
        {
            // Throws a clear error instead of a NullReferenceException when Initialise has not
            // built a bus. The destination comes from the type-based routes of whichever role was
            // initialised.
            if (Bus == null) throw new InvalidOperationException("REBUS not configured to Send messages.");
            return Bus.Send(message);
        }

        /// <summary>
        /// The Reply method will send a message back to the sender.
        /// </summary>
        /// <param name="message">The message that has to be sent to the Sender.</param>
        /// <returns>The task of sending the reply</returns>
        public static Task Reply(BaseMessage message)
        {
            // Rebus takes the return address from the message currently being handled, so this
            // belongs inside a message handler running on a receiving bus.
            if (Bus == null) throw new InvalidOperationException("REBUS not configured to Reply messages.");
            return Bus.Reply(message);
        }

        /// <summary>
        /// The SendLocal method will send a message asynchronously in same process.
        /// </summary>
        /// <param name="message">The message that has to be sent.</param>
        /// <returns>The task of sending the message</returns>
        public static Task SendLocal(BaseMessage message)
        {
            // Puts the message on this bus's own input queue for this process's handlers. Bus is
            // not checked here, so calling before Initialise throws NullReferenceException.
            return Bus.SendLocal(message);
        }
        #endregion
    }
}
