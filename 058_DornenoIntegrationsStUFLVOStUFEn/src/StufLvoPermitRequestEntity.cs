/*
 * Base for StUF LVO permit request entities that turns an incoming request into a case and its
 * documents. The constructor fills the document defaults from Settings and marks the request as a
 * case whose existence must be verified. GetCase adds an external case identifier from the
 * identification service when a back office URL is configured. GetDocuments takes the document
 * date from the request's aanvraagdatum before delegating to the base class. Subclasses assign the
 * related initiator and representor notifications, whose setters turn them into person and company
 * entries that are appended to Initiators and Representators.
 */
using Dorneno.Integrations.Configuration;
using System;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.Identification;
using Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag;
using Dorneno.Integrations.StUFLVO.Common;
using Dorneno.Integrations.Base.Dtos;

namespace Dorneno.Integrations.StUFLVO.StUFEntities
{
    using System.Collections.Generic;
    using System.Linq;
    using log4net;

    /// <summary>
    /// Common base class for permit request entities.
    /// </summary>
    public abstract class StufLvoPermitRequestEntity : BaseStUfLvoRequestEntity
    {
        #region Constants

        /// <summary>
        /// The default document type for permit requests
        /// </summary>
        private const string SETTING_PERMIT_REQUEST_DEFAULT_DOCUMENTTYPE = "PermitRequestDefaultDocumentType";

        /// <summary>
        /// The publish documents
        /// </summary>
        private const string SETTING_PUBLISH_DOCUMENTS_FOR_PERMIT_REQUEST = "PublishDocumentsForPermitRequest";

        /// <summary>
        /// The process documents
        /// </summary>
        private const string SETTING_IS_DOCUMENTS_PROCESSED_FOR_PERMIT_REQUEST = "IsDocumentsProcessedForPermitRequest";

        #endregion


        #region Logger

        /// <summary>
        /// Logger instance
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(StufLvoPermitRequestEntity));

        #endregion

        #region Properties

        private SUBLVOkennisgeving gerelateerde;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="StufLvoPermitRequestEntity"/> class.
        /// </summary>
        protected StufLvoPermitRequestEntity()
        {
            // Defaults come from Settings.Instance while this base constructor runs, which is
            // before any derived constructor body, so subclasses can still replace them.
            this.DocumentTypeDescription = Settings.Instance.PermitRequestDefaultDocumentType;
            this.ForPublication = Settings.Instance.PublishDocumentsForPermitRequest;
            this.IsProcessed = Settings.Instance.IsDocumentsProcessedForPermitRequest;
            this.RequestType = RequestType.Case;
            VerifyCaseExistance = true;
        }
        #endregion

        #region Properties

        protected SUBLVOkennisgeving GerelateerdeInititor
        {
            get
            {
                return this.gerelateerde;
            }
            set
            {
                // The setter does not keep the assigned value; it appends whatever GetAddress
                // extracts to Initiators. Assigning twice adds the entries twice, and assigning
                // null or a notification without usable items adds nothing, because GetAddress
                // then returns an empty list.
                var inititors = GetAddress(value);
                if (inititors != null)
                {
                    this.Initiators.AddRange(inititors);
                }
            }
        }

        protected SUBLVOkennisgeving GerelateerdeRepresentor
        {
            get
            {
                return this.gerelateerde;
            }
            set
            {
                // Same extraction as GerelateerdeInititor, but the entries go to Representators;
                // repeated assignments accumulate there as well.
                var representors = GetAddress(value);
                if (representors != null)
                {
                    this.Representators.AddRange(representors);
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the Case.
        /// </summary>
        /// <returns>Return the CaseDto object.</returns>
        public override CaseDto GetCase()
        {
            Logger.DebugFormat("GetCase: Start");

            var caseDto = base.GetCase();

            // This runs after base.GetCase has built the DTO, so a successful service call
            // overwrites any ExternalId the base assigned.
            SetIdentifier(caseDto);

            Logger.DebugFormat("GetCase: End");

            return caseDto;
        }

        /// <summary>
        /// Gets the documents.
        /// </summary>
        /// <returns>
        /// Return the List of Documents
        /// </returns>
        public override List<DocumentDto> GetDocuments()
        {
            Logger.DebugFormat("GetDocument: Start");

            //Setting the DocumentDate from the request.
            this.DocumentDate = this.AanvraagGegevens.aanvraagdatum;
            Logger.DebugFormat("DocumentDate={0}", this.DocumentDate);

            Logger.DebugFormat("GetDocument: End");

            return base.GetDocuments();
        }

        /// <summary>
        /// The SetIdentifier method is used to set UID for CaseDto. It will also call Identification Service to generate identifier
        /// </summary>
        /// <param name="caseDto">cachebase will be accepted</param>
        private void SetIdentifier(CaseDto caseDto)
        {
            // Any exception, including one from constructing the provider, is logged as a warning
            // and swallowed, so GetCase still returns the case, just without a generated
            // identifier.
            try
            {
                // A null, empty or whitespace BackOfficeURL skips the service entirely and leaves
                // ExternalId and ExternalIdentifierType as base.GetCase left them.
                if (!String.IsNullOrWhiteSpace(Settings.Instance.BackOfficeURL))
                {
                    var identificationProvider = new IdentificationProvider(new IdentificationServiceSettings(this.ConfigurationSettingManager));
                    caseDto.ExternalId = identificationProvider.GetCaseIdentifier();
                    // Set only after GetCaseIdentifier has returned, so if that call throws,
                    // neither identifier field is changed.
                    caseDto.ExternalIdentifierType = "RGBZ";
                }
                else
                {
                    Logger.DebugFormat("'{0}' is not configured, so call to Identification Provider Service is skipped. ", "BackOfficeURL");
                }
            }
            catch (System.Exception exception)
            {
                Logger.WarnFormat("{0}{1}{2}", "Failed to generate CaseIdetifier.", System.Environment.NewLine,exception.ToString());
            }
        }

        /// <summary>
        /// Builds zero to two entries from the notification's Items: the first NPSLVOkennisgeving
        /// as it is, then one StufLvoCompanyData that pairs the first KvKNummere with the first
        /// LVOVESbasis when either of them exists. For Items holding a person and a KvKNummere but
        /// no LVOVESbasis, the result is the person followed by a company whose vestiging is null.
        /// A null value or null Items gives an empty list, and later items of an already found type
        /// are ignored.
        /// </summary>
        private static List<object> GetAddress(SUBLVOkennisgeving value)
        {
            Logger.Debug("GetAddress: Start");
			
            List<object> addresses = new List<object>();
            if (value != null && value.Items != null)
            {
                object npsniningbasis = value.Items.FirstOrDefault(x => (x != null && x is NPSLVOkennisgeving));
                if (npsniningbasis != null)
                {
                    addresses.Add(npsniningbasis);
                }

                var kvk = value.Items.FirstOrDefault(x => (x != null && x is KvKNummere)) as KvKNummere;
                var lvoVesbasis = value.Items.FirstOrDefault(x => (x != null && x is LVOVESbasis)) as LVOVESbasis;
                if (kvk != null || lvoVesbasis != null)
                {
                    var company = new StufLvoCompanyData { kvkNummer = kvk, vestiging = lvoVesbasis };
                    addresses.Add(company);
                }
            }

            Logger.Debug("GetAddress: End");
            return addresses;
        }
        #endregion
    }
}
