namespace Dorneno.Integrations.StUFLVO.OLOProcessor
{
    using System;
    using System.Collections.Generic;
    using NServiceBus.Saga;

    using Dorneno.Integrations.Base.Dtos;
    using Dorneno.Integrations.Connect.Dtos;
    using Dorneno.Integrations.Base.Messages;
    using Dorneno.Integrations.Connect.Messages;
    using Dorneno.Integrations.StUFLVO.Messages.Reception;
    using Dorneno.Integrations.StUFLVO.StUFEntities;

    /// <summary>
    /// Different Steps in the Process
    /// </summary>
    public enum Steps
    {
        ProcessCaseRequest,
        ProcessDocumentRequest,
        ProcessCaseQueryRequest
    }

    /// <summary>
    /// Contains the State of the OLO Process
    /// </summary>
    public class OLOProcessorSaga : IContainSagaData
    {
        string uniqueId = string.Empty;
        string originator = string.Empty;
        string originalMessageId = string.Empty;

        /// <summary>
        /// Update the Saga Identity
        /// </summary>
        public virtual System.Guid Id { get; set; }


        /// <summary>
        /// Where the request is send from.
        /// </summary>
        public virtual string Originator
        {
            get
            {
                return originator;
            }
            set
            {
                originator = value;
            }
        }


        /// <summary>
        /// Identification of the request message.
        /// </summary>
        public virtual string OriginalMessageId
        {
            get
            {
                return originalMessageId;
            }
            set
            {
                originalMessageId = value;
            }
        }

        /// <summary>
        /// Unique Id for OLO link back id 
        /// </summary>
        public virtual string UniqueId
        {
            get
            {
                return uniqueId;
            }
            set
            {
                uniqueId = value;
            }
        }

        /// <summary>
        /// Request StUF-LVO Entity
        /// </summary>
        public virtual StufLvoRequest RequestMessage { get; set; }

        /// <summary>
        /// Where the response should go
        /// </summary>
        public virtual string ReturnAddress { get; set; }

        /// <summary>
        /// Reference to the connect case
        /// </summary>
        public virtual CaseDto Case { get; set; }

        /// <summary>
        /// Reference to the connect documents
        /// </summary>
        public virtual List<DocumentDto> Documents { get; set; }

        /// <summary>
        /// Reference to the connect customers
        /// </summary>
        public virtual List<CustomerDto> Customers { get; set; }

        /// <summary>
        /// Reference to the connect system
        /// </summary>
        public virtual SystemDto System { get; set; }

        /// <summary>
        /// Query or Mutation Request
        /// </summary>
        public virtual RequestType RequestType { get; set; }

        /// <summary>
        /// Request Type
        /// </summary>
        public virtual BaseStUfLvoRequestEntity BaseStUfLvoRequestEntity { get; set; }

        /// <summary>
        /// Gets or Sets the Content Type.
        /// </summary>
        public virtual string ContentType { get; set; }

        /// <summary>
        /// Gets or Sets the Error Details.
        /// </summary>
        public virtual Exception ErrorDetails { get; set; }

        /// <summary>
        /// Retrieves the Document Saga
        /// </summary>
        public virtual bool IsDocumentRequest { get; set; }

        /// <summary>
        /// Actually what process is running
        /// </summary>
        public virtual Steps ProcessStep { get; set; }
    }
}
