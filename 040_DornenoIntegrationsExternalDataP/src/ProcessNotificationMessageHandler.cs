/*
 * Rebus handler for NotificationMessage. It opens an APM transaction that carries the message's
 * tracing data, sets up the correlation context and reloads settings. It then lets the processor
 * chosen by NotificationRequestProcessorFactory handle the message, using this handler's bus and
 * settings. Any exception is logged and passed to ExceptionTransmitter instead of being rethrown,
 * so Handle completes normally either way. A full garbage collection runs after every message.
 */
using System;
using System.Threading.Tasks;
using Dorneno.Integrations.Apm;
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.ExternalData.Common;
using Dorneno.Integrations.ExternalData.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Integrations.ExternalData.ProcessNotifications
{
    public class ProcessNotificationMessageHandler : IHandleMessages<NotificationMessage>
    {

        private static readonly ILog Logger = LogManager.GetLogger(typeof(ProcessNotificationMessageHandler));

        private Settings settings;

        public ProcessNotificationMessageHandler(IBus bus)
        {
            Bus = bus;
        }

        public IBus Bus { get; set; }

        public Settings Settings
        {
            get
            {
                // Created on first access and kept for the life of this handler instance; Handle
                // calls Load on it again for each message.
                return settings ?? (settings = new Settings());
            }

            set
            {
                settings = value;
            }
        }

        public async Task Handle(NotificationMessage message)
        {
            try
            {
                using( var transaction = new Transaction("HandleNotification","notification", message.DistributedTracingData))
                {
                    // Runs first inside the transaction, so the correlation id is in place before
                    // any logging or processing.
                    CommonUtility.IntializeContext(message.CorrelationId, false);
                    Logger.Debug("Handle(NotificationMessage): Starts");
                    Settings.Load();
                    INotificationRequestProcessor requestProcessor = NotificationRequestProcessorFactory.Get(message);
                    requestProcessor.Bus = Bus;
                    requestProcessor.ProcessMessage(message, Settings);
                    Logger.Debug("Handle(NotificationMessage): End");
                }
            }
            catch (System.Exception exception)
            {
                Logger.Debug(exception);
                Logger.Error(exception.Message);
                // The using block has already exited here, so the transaction is disposed before
                // the exception is transmitted along with the original message.
                await ExceptionTransmitter.TransmitException(Bus, message, exception);
            }
            GC.Collect();
        }

    }
}
