using Dorneno.Integrations.Base.Messages;
using log4net;
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Rebus.Bus;

namespace Dorneno.Integrations.Messaging.Exception
{
    public abstract class ExceptionTransmitter
    {
        private static ILog Logger = LogManager.GetLogger(typeof(ExceptionTransmitter));

        /// <summary>
        /// Transmits an exception as a reply on the bus, when the exception IS a Business Exception 
        /// (the BusinessException class extends System.Exception)
        /// </summary>
        /// <param name="bus">bus to reply on</param>
        /// <param name="ex">An exception, which has to be of type BusinessException</param>
        /// <param name="CorrelationId">Correlation Id to pass along.</param>
        public static async Task TransmitException(IBus bus, string CorrelationId, System.Exception ex)
        {
            BusinessExceptionMessage msg = GetMessageUsingException(CorrelationId, ex);
            // Logged at error level before sending so the failure is recorded even if the reply
            // fails.
            Logger.ErrorFormat("Sending BusinessExceptionMessage. CorrelationId='{0}' Message='{1}'", msg.CorrelationId, msg.ExceptionDetails.Message);

            // Reply needs an incoming message context, so this only works inside a message
            // handler.
            await bus.Reply(msg);
        }

        /// <summary>
        /// Creates a new BusinessExceptionMessage from a System.Exception by trying to cast it into a BusinessException.
        /// If the cast fails a BusinessException.Unknown exception is used instead.
        /// </summary>
        /// <param name="CorrelationId"></param>
        /// <param name="ex"></param>
        /// <returns></returns>
        public static BusinessExceptionMessage GetMessageUsingException(string CorrelationId, System.Exception ex)
        {
            // Any non-business exception, including null, becomes the generic Unknown error, so
            // its details are not sent.
            BusinessException be = ex as BusinessException ?? BusinessException.Unknown;
            BusinessExceptionMessage message = new BusinessExceptionMessage
                                                {
                                            ExceptionDetails = be.ToDto()
                                                };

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
            // DeclaringType is null for global or dynamic methods, leaving Source unset.
            if (callingType != null)
            {
                message.Source = callingType.FullName;
            }
            message.CorrelationId = CorrelationId;

            return message;
        }
    }
}
