using System; 
using System.Diagnostics;
using log4net;
using Dorneno.Integrations.Base.Messages;
using NServiceBus;

namespace Dorneno.Integrations.Common
{   
//<summary> 
    /// Factory that can create a BusinessExceptionMessage using exceptions.
//</summary>

    public abstract class ExceptionTransmitter
    {

//<summary> 
        /// This method send a businessexceptionmessage using the bus as a reply.
        /// </summary>

        public static void TransmitException(IBus bus, string CorrelationId, Exception ex)
        {
            BusinessExceptionMessage msg = GetMessageUsingException(CorrelationId, ex);

            Logger.ErrorFormat("Sending BusinessExceptionMessage. CorrelationId='{0}' Message='{1}'", msg.CorrelationId, msg.ExceptionDetails.Message);
            // Reply goes to the sender of the message currently being handled.
            bus.Reply(new IMessage[] { msg });
        }

//<summary> 
        /// This method converts the given exception to a businessexceptionmessage.
        /// </summary>

        public static BusinessExceptionMessage GetMessageUsingException(string CorrelationId, Exception ex)
        {
            // Convert normal exceptions to a BusinessException object
            BusinessException ie = (ex as BusinessException) ?? BusinessException.Unknown;

            // Any exception that is not a BusinessException is sent as BusinessException.Unknown,
            // so its own message and type are not carried in the reply.
            BusinessExceptionMessage result = new BusinessExceptionMessage()
            {
                ExceptionDetails = ie.ToDto()
            };

            // Frame 1 is whatever method called this one. When this is reached through
            // TransmitException, frames of this class are skipped so Source names the handler.
            StackTrace st = new StackTrace();
            int i = 1;
            while (i < st.FrameCount - 1 && st.GetFrame(i).GetMethod().DeclaringType == typeof(ExceptionTransmitter)) i++;
            Type t = st.GetFrame(i).GetMethod().DeclaringType;
            // DeclaringType can be null, for example for global methods; Source then keeps its
            // default.
            if (t != null)
            {
                result.Source = t.FullName;
            }

            result.CorrelationId = CorrelationId;

            return result;
        } 
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ExceptionTransmitter));
    }
}
