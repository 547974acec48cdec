namespace Dorneno.Integrations.StUFLVO.OLOProcessor
{
    using System;

    using Dorneno.Integrations.Connect.Messages;
    using log4net;
    using NServiceBus.Saga;
    using Dorneno.Integrations.Base.Messages;

    /// <summary>
    /// OLO Process Saga Finder
    /// </summary>
    public class OLOProcessorSagaFinder :
            IFindSagas<OLOProcessorSaga>.Using<CaseResponse>,
            IFindSagas<OLOProcessorSaga>.Using<DocumentResponse>,
            IFindSagas<OLOProcessorSaga>.Using<BusinessExceptionMessage>
    {
        /// <summary>
        /// Gets or sets Nservice Bus Saga Persister
        /// </summary>
        public virtual ISagaPersister SagaPersister { get; set; }

        /// <summary>
        /// Logger reference
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger(typeof(OLOProcessorSagaFinder));

        /// <summary>
        /// Finds the OLO Process from the Connect Case Response
        /// </summary>
        /// <param name="message">Connect Case Response Message</param>
        /// <returns>OLO ProcessSagaData</returns>
        public OLOProcessorSaga FindBy(CaseResponse message)
        {
            OLOProcessorSaga sagaData = null;
            if (message != null && !string.IsNullOrEmpty(message.CorrelationId))
            {
                sagaData = this.FindBy(message.CorrelationId);
            }

            return sagaData;
        }

        /// <summary>
        /// Finds the OLO Process from the Connect Document Response
        /// </summary>
        /// <param name="message">Connect DocumentResponse</param>
        /// <returns>OLO ProcessSagaData</returns>
        public OLOProcessorSaga FindBy(DocumentResponse message)
        {
            OLOProcessorSaga sagaData = null;
            if (message != null && !string.IsNullOrEmpty(message.CorrelationId))
            {
                sagaData = this.FindBy(message.CorrelationId);
            }

            return sagaData;
        }

        /// <summary>
        /// Finds the OLO Process from the Connect Business Exception
        /// </summary>
        /// <param name="message">Connect Business Exception</param>
        /// <returns>OLO ProcessSagaData</returns>
        public OLOProcessorSaga FindBy(BusinessExceptionMessage message)
        {
            OLOProcessorSaga sagaData = null;
            if (message != null && !string.IsNullOrEmpty(message.CorrelationId))
            {
                sagaData = this.FindBy(message.CorrelationId);
            }

            return sagaData;
        }

        /// <summary>
        /// Get the Saga Data Instance from the persistence database
        /// </summary>
        /// <param name="uniqueId">
        /// Unique Id for identifing the olo authentication link back
        /// </param>
        /// <returns>
        /// OLOProcessorSaga Instance
        /// </returns>
        OLOProcessorSaga FindBy(string uniqueId)
        {
            logger.Debug("OLOProcessorSaga:Start");
            try
            {
                // Retreive the Connect Response Id and 
                // assign it to the exising NServiceBus Saga Data.
                IContainSagaData reply = SagaPersister.Get<IContainSagaData>("UniqueId", uniqueId);
                if (reply != null)
                {
                    OLOProcessorSaga sagaData = reply as OLOProcessorSaga;
                    if (sagaData != null)
                    {
                        return sagaData;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
                logger.Debug(ex);
                throw;
            }

            logger.Debug("OLOProcessorSaga:End");
            return new OLOProcessorSaga() { UniqueId = "NULL" };
        }
    }
}
