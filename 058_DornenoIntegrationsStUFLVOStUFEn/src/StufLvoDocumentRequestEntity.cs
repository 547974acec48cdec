/*
 * Base for requests that deliver documents. Its constructor takes the default document type and
 * the publication and processed flags from Settings. Assigning VrgDocuments copies request details
 * from the first element into inherited properties.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag;
using Dorneno.Integrations.StUFLVO.Common;
using log4net;
using Dorneno.Integrations.Common.Extensions;

namespace Dorneno.Integrations.StUFLVO.StUFEntities
{
    public abstract class StufLvoDocumentRequestEntity : BaseStUfLvoRequestEntity
    {
        #region Constants

        private const string SETTING_ADD_DOCUMENT_REQUEST_DEFAULT_DOCUMENTTYPE =
            "AddDocumentRequestDefaultDocumentType";

        private const string SETTING_PUBLISH_DOCUMENTS_FOR_ADDDOCUMENTREQUEST =
            "PublishDocumentsForAddDocumentRequest";

        private const string SETTING_IS_DOCUMENTS_PROCESSED_FOR_ADDDOCUMENTREQUEST =
            "IsDocumentsProcessedForAddDocumentRequest";
        #endregion

        #region Properties

        private VRGdocument[] vrgDocuments;

        #endregion

        #region Constructor

        protected StufLvoDocumentRequestEntity()
        {
            DocumentTypeDescription = Settings.Instance.AddDocumentRequestDefaultDocumentType;
            ForPublication = Settings.Instance.PublishDocumentsForAddDocumentRequest;
            IsProcessed = Settings.Instance.IsDocumentsProcessedForAddDocumentRequest;
            RequestType = RequestType.Document;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The setter does not keep the array, and only its first element is read. That element
        /// must be a VRG or the cast throws InvalidCastException. A null or empty array leaves
        /// AanvraagGegevens, HeeftBijlage and IsVoor unchanged.
        /// </summary>
        protected VRGdocument[] VrgDocuments
        {
            set
            {
                if (value != null && value.Length > 0)
                {
                    AanvraagGegevens = ((VRG)value[0]).aanvraagGegevens;
                    HeeftBijlage = ((VRG)value[0]).heeftBijlage;
                    IsVoor = ((VRG)value[0]).isVoor;
                }
            }
        }

        #endregion
    }
}
