/*
 * Turns any exception into a BusinessExceptionMessage carrying the correlation id and the full
 * name of the calling type, then sends it as a Rebus reply.
 */
using Dorneno.Integrations.Base.Messages;
using log4net;
using Rebus.Bus;
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace Dorneno.Integrations.StUFZKN.Handler.Common
{
    public abstract class ExceptionTransmitter
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ExceptionTransmitter));

        public static async Task TransmitException(IBus bus, string CorrelationId, Exception ex)
        {
            var message = GetMessageUsingException(CorrelationId, ex);

            Logger.ErrorFormat("Sending BusinessExceptionMessage. CorrelationId='{0}' Message='{1}'", message.CorrelationId, message.ExceptionDetails.Message);
            // Rebus Reply answers the sender of the message currently being handled, so this is
            // meant to run inside a message handler.
            await bus.Reply(message);
        }

        public static BusinessExceptionMessage GetMessageUsingException(string CorrelationId, Exception ex)
        {
            // A null exception, or any exception that is not a BusinessException, is reported as
            // BusinessException.Unknown.
            var businessException = (ex as Dorneno.Integrations.Messaging.Exception.BusinessException) ?? Dorneno.Integrations.Messaging.Exception.BusinessException.Unknown;

            var message = new BusinessExceptionMessage { ExceptionDetails = businessException.ToDto() };

            // Frames of this class, of its async state machine and of the async builder are skipped, so
            // the type is the caller's (a caller's own state machine counts as its declaring type).
            StackTrace st = new StackTrace();
            Type type = null;
            // The walk starts at frame 1 because frame 0 is this method itself.
            for (int i = 1; i < st.FrameCount; i++)
            {
                type = st.GetFrame(i).GetMethod().DeclaringType;
                while (type != null && type.IsNested && type.Name.StartsWith("<")) type = type.DeclaringType;
                if (type != typeof(ExceptionTransmitter) && (type == null || type.Namespace != "System.Runtime.CompilerServices")) break;
            }

            // This is null when the stack has only one frame or the loop stopped on a method with
            // no declaring type. Source is then left unset.
            if (type != null)
            {
                // Set caller source.
                message.Source = type.FullName;
            }

            message.CorrelationId = CorrelationId;

            return message;
        }
    }
}
