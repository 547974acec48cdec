using System;
using System.Diagnostics;
using System.Threading.Tasks;
using log4net;
using Rebus.Bus;
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.Messaging.Exception;

namespace Dorneno.Integrations.ExternalData.Common 
{ 
    public abstract class ExceptionTransmitter
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ExceptionTransmitter));

        /// <summary>
        /// Determines the <see cref="BusinessException"/> or use the <see cref="BusinessException.Unknown" /> if not available
        /// </summary>
        /// <param name="incomingMessage"></param>
        /// <param name="ex"></param>
        /// <returns></returns>
        public static async Task TransmitException(IBus bus, BaseMessage incomingMessage, Exception ex)
        {
            // All failures, including building the reply, are logged and swallowed so reporting an
            // error never throws into the caller.
            try
            {
                // With no bus nothing is sent or logged.
                if (bus != null)
                {
                    var replyMessage = GetMessageUsingException(incomingMessage, ex);

                    Logger.DebugFormat("Sending the BusinessExceptionMessage={0}", replyMessage.CorrelationId);
                    await bus.Reply(replyMessage);
                }
            }
            catch (Exception x)
            {
                Logger.ErrorFormat("Failed to BusinessExceptionMessage for error: {0}", ex);
                //Most likely no active connection to bus is available anymore
                Logger.Error(x);
            }
        }

        /// <summary>
        /// Determine BusinessException based on the actual exception or return an unknown business exception
        /// </summary>
        /// <param name="incomingMessage"></param>
        /// <param name="ex"></param>
        /// <returns></returns>
        public static BusinessExceptionMessage GetMessageUsingException(BaseMessage incomingMessage, Exception ex)
        {
            // Any exception that is not a BusinessException, and a null ex, are reported as the
            // generic unknown business exception, so its own details never reach the reply.
            var businessException = ex as BusinessException ?? BusinessException.Unknown;

            var exceptionMessage = new BusinessExceptionMessage
            {
                ExceptionDetails = businessException.ToDto()
            };

            // Set sender to name of method/class from which business exception is transmitted
            // Frames of this class, of its async state machine and of the async builder are skipped, so
            // the type is the caller's (a caller's own state machine counts as its declaring type).
            StackTrace st = new StackTrace();
            Type callingType = null;
            for (int i = 1; i < st.FrameCount; i++)
            {
                callingType = st.GetFrame(i).GetMethod().DeclaringType;
                while (callingType != null && callingType.IsNested && callingType.Name.StartsWith("<")) callingType = callingType.DeclaringType;
                if (callingType != typeof(ExceptionTransmitter) && (callingType == null || callingType.Namespace != "System.Runtime.CompilerServices")) break;
            }
            if (callingType != null)
            {
                exceptionMessage.Source = callingType.FullName;
            }

            // Copying the correlation id lets the requester match this error reply to its request;
            // a null incomingMessage throws here.
            exceptionMessage.CorrelationId = incomingMessage.CorrelationId;
            return exceptionMessage;
        }
    }
}
