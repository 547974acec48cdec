using System;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using System.ServiceModel;
using VelviVia.Entities.Library;
using VelviVia.Exceptions;

namespace VelviVia.WCF
{
    public class FaultErrorHandler : IErrorHandler
    {
        #region IErrorHandler Members

        public bool HandleError(Exception error)
        {
            if (error is System.ServiceModel.FaultException == false)
            {
                AppEntity.UncaughtException = error;
                AppEntity.UncaughtExceptionThread = System.Threading.Thread.CurrentThread;
                System.Diagnostics.Trace.WriteLine(string.Format("Uncaught exception: {0} at {1} {2} {3} \r\n {4}", error.GetType(), DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString(), error.Message, error.StackTrace));
                return true;
            }

            return false;
        }

        public void ProvideFault(Exception error, System.ServiceModel.Channels.MessageVersion version, ref System.ServiceModel.Channels.Message fault)
        {
            if (fault == null)
            {
                //  project some other Exception type to FaultException, other than the service can't know
                if (string.Compare(error.GetType().Name, "BussinessException", true) == 0)
                {
                    // Its code (five digits) is no XML name, which a SOAP fault code must be (Mono wrote no reply at all):
                    // it is sent as the sender's fault, with its text.
                    BussinessException ex = error as BussinessException;
                    FaultCode code = FaultCode.CreateSenderFaultCode(null);
                    FaultException faultEx = new System.ServiceModel.FaultException(new FaultReason((ex as System.Exception).Message), code);
                    var messageFault = faultEx.CreateMessageFault();
                    fault = System.ServiceModel.Channels.Message.CreateMessage(version, messageFault, faultEx.Action);
                }
                else if (error is FaultException)
                {
                    // A refusal (Common.ThrowException) goes out with its text, as WCF on .NET sends a FaultException; Mono's
                    // dispatcher answers one with its generic internal error. Its code (five digits) is no XML name, which a
                    // SOAP fault code must be: it is sent as the sender's fault.
                    FaultException faultEx = (FaultException)error;
                    var messageFault = MessageFault.CreateFault(FaultCode.CreateSenderFaultCode(null), faultEx.Reason);
                    fault = System.ServiceModel.Channels.Message.CreateMessage(version, messageFault, faultEx.Action);
                }
                else
                {
                    FaultException<System.Exception> newEx = new FaultException<System.Exception>(error, error.Message, FaultCode.CreateSenderFaultCode(null));
                    var messageFault = newEx.CreateMessageFault();
                    fault = System.ServiceModel.Channels.Message.CreateMessage(version, messageFault, newEx.Action);
                }
            }
        }

        #endregion

    }
}
