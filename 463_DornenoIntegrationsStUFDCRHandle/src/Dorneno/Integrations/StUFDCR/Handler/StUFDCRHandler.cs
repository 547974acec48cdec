/*
 * Turns an incoming message into a reply. It reloads the shared settings, then passes creation and
 * update messages to a new RequestProcessor for each call. Any exception is converted into a
 * BusinessExceptionMessage that carries the request's correlation id.
 */
namespace Dorneno.Integrations.StUFDCR.Handler
{
    using Dorneno.Integrations.StUFDCR.BusinessException;
    using Dorneno.Integrations.StUFDCR.Common;
    using Dorneno.Integrations.StUFDCR.Messages;
    using log4net;
    using System;

    public class StUFDCRHandler
    {
        /// <summary>
        /// The logger
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(StUFDCRHandler));

        /// <summary>
        /// Always returns the shared singleton, which Handle reloads at the start of each call.
        /// </summary>
        public Settings Settings => Settings.Instance;

        public BaseMessage Handle(BaseMessage message)
        {
            BaseMessage outputMsg = null;
            try 
            {
                Logger.DebugFormat("Processing Handle method, JOBID:{0}", message.JobId);
                // Reloaded on every call, before any processor is built from it.
                Settings.Instance.Load();

                if (message is DocumentCreationMessage)
                {
                    RequestProcessor requestProccessor = new RequestProcessor(Settings);
                    // The creation reply does not set CorrelationId itself, so it is copied here.
                    // The update path copies it inside the processor.
                    outputMsg = requestProccessor.ProcessMessage(message as DocumentCreationMessage);
                    outputMsg.CorrelationId = message.CorrelationId;
                }
                // A message of neither type leaves outputMsg null, and Handle returns null.
                if (message is UpdateDocumentMessage)
                {
                    RequestProcessor requestProccessor = new RequestProcessor(Settings);
                    outputMsg = requestProccessor.ProcessMessage(message as UpdateDocumentMessage);
                }
            }         
            catch (StUFDCRBusinessException busException)
            {
                // Business exceptions keep their own code, while all other exceptions get the
                // fixed code DCr000.
                Logger.Error(busException);
                var busError = new BusinessExceptionMessage();
                busError.CorrelationId = message.CorrelationId;
                busError.ExceptionDetails = new Messages.BusinessExceptionDto();
                busError.ExceptionDetails.Code = busException.ExceptionId;
                busError.ExceptionDetails.Message = busException.Message;
                return busError;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                var busError = new BusinessExceptionMessage();
                busError.CorrelationId = message.CorrelationId;
                busError.ExceptionDetails = new Messages.BusinessExceptionDto();
                busError.ExceptionDetails.Code = "DCr000";
                busError.ExceptionDetails.Message = ex.Message;
                return busError;
            }

            return outputMsg;
        }
    }
}
