/*
 * Turns an exception from a failed subscription call into a failed SubscriptionResponse for
 * derived processors. GetErrorSubscriptionResponse logs the exception, then TryGetInnerException
 * walks its InnerException chain to set IsSent and pick the error message that is returned.
 */
using log4net;
using System;
using System.Reflection;
using System.ServiceModel;
using Dorneno.Integrations.ExternalData.Common;
using Dorneno.Integrations.ExternalData.Messages;

namespace Dorneno.Integrations.ExternalData.ProcessEventsUpdate
{
    public abstract class BaseSubscriptionRequestProcessor
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod()
            .DeclaringType);

        protected SubscriptionResponse GetErrorSubscriptionResponse(Exception exception)
        {
            Logger.ErrorFormat("Exception:{0}. Type:{1}. InnerException:{2}.", exception.Message,
                exception.GetType().ToString(), exception.InnerException?.ToString());
            var subscriptionResponse = new SubscriptionResponse
            {
                IsProcessed = false,
                IsSent = false,
            };
            Exception innerException;
            // IsSent becomes true only when some exception in the chain, the outer one included,
            // is a FaultException.
            if (TryGetInnerException(exception, out innerException))
            {
                subscriptionResponse.IsSent = true;
            }
            // innerException is never null here, so the message comes from the first
            // FaultException found or else from the innermost exception; for an Exception wrapping
            // a TimeoutException with no inner, it is the TimeoutException's message.
            subscriptionResponse.ErrorMessage = innerException?.Message ?? exception.Message;
            Logger.DebugFormat("IsSent:'{0}'.  ErrorMessage:'{1}'", subscriptionResponse.IsSent, subscriptionResponse.ErrorMessage);
            return subscriptionResponse;
        }

        private bool TryGetInnerException(Exception exception, out Exception outException)
        {
            bool isSent = false;
            outException = exception;

            // The search stops at the first FaultException, so exceptions nested under it are
            // ignored.
            if (exception is FaultException)
            {
                isSent = true;
            }
            else if (exception.InnerException != null)
            {
                // The recursive result and outException are both carried back up.
                isSent = TryGetInnerException(exception.InnerException, out outException);
            }

            return isSent;
        }
    }
}
