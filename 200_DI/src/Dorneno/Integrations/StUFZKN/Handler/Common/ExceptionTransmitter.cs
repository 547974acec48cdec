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
            // Reply sends to the return address of the message being handled, so this is only
            // valid inside a Rebus message handler context.
            await bus.Reply(message);
        }

        public static BusinessExceptionMessage GetMessageUsingException(string CorrelationId, Exception ex)
        {
            // Any exception that is not a BusinessException is reported as
            // BusinessException.Unknown, so its own message never reaches the reply.
            var businessException = (ex as Dorneno.Integrations.Messaging.Exception.BusinessException) ?? Dorneno.Integrations.Messaging.Exception.BusinessException.Unknown;

            var message = new BusinessExceptionMessage { ExceptionDetails = businessException.ToDto() };

            // Frame 1 is the direct caller of this method; when called through TransmitException
            // that frame is TransmitException itself, so Source becomes this class.
            var frame = new StackTrace().GetFrame(1);

            var type = frame.GetMethod().DeclaringType;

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
