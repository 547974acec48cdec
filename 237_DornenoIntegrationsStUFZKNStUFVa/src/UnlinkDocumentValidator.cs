/*
 * Validates a request to unlink a document from a case. It checks sender and receiver, requires
 * mutatiesoort V, requires exactly two objects where the second marks its first relation with
 * verwerkingssoort R, and then checks the first non-null object's document identifier, its
 * checked-out state and its case identifier. The checked-out lookup goes through SqlUtility, which
 * creates its database helper on first use unless one was assigned before.
 */
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;
using Dorneno.Integrations.StUFZKN.Common.db;
using Dorneno.Integrations.StUFZKN.Messages;
using log4net;
using System.Linq;

namespace Dorneno.Integrations.StUFZKN.StUFValidator
{ 
    public class UnlinkDocumentValidator : RequestValidator<EDCUnlinkRequest>
    {
        #region Variables
        private readonly EDCUnlinkRequest Request;
        static ILog logger = LogManager.GetLogger(typeof(UnlinkDocumentValidator));

        private IDBUtility sqlUtility;
        /// <summary>
        /// The getter creates a DBUtility over SQLDBFactory.GetInstance() on first read and reuses
        /// it afterwards. Assigning another IDBUtility before validation replaces it.
        /// </summary>
        public IDBUtility SqlUtility
        {
            get
            {
                return sqlUtility ?? (sqlUtility = new DBUtility(SQLDBFactory.GetInstance()));
            }

            set
            {
                sqlUtility = value;
            }
        }
        #endregion
        #region Constructor
        public UnlinkDocumentValidator(EDCUnlinkRequest request)
            : base(request)
        {
            Request = request;
        }
        #endregion

        #region Overridden Methods
        public override void ValidateRequest()
        {
            StufValidator.ValidateSenderReceiver(Request.stuurgegevens, ConfigurationSettingManager);
            ValidateRequestData();
        }
        #endregion

        #region Member Functions

        private void ValidateRequestData()
        {
            if (Request.parameters == null || Request.parameters.mutatiesoort != StUF.ZKN.v0310.Mutatiesoort.V)
            {
                throw new StUFZKNBusinessException("BE120406");
            }

            // Exactly two entries are required, and at least one must be non-null, so [null, null]
            // is rejected as well.
            if (Request.@object == null || !Request.@object.Any(x => x != null) || Request.@object.Length != 2)
            {
                throw new StUFZKNBusinessException("BE120403");
            }

            // The ?.Any() != true test treats a null second object or a null relation list the
            // same as an empty one. Only the first relation's verwerkingssoort is compared with R.
            if (Request.@object[1]?.isRelevantVoor?.Any() != true
                || (Request.@object[1].isRelevantVoor[0]?.verwerkingssoort != StUF.ZKN.v0310.Verwerkingssoort.R))
            {
                throw new StUFZKNBusinessException("BE120407");
            }

            // With two entries this is object[0], unless that entry is null, in which case it is
            // object[1].
            var edcBasis = Request.@object.First(x => x != null);

            ValidateDocument(edcBasis);
            ValidateCase(edcBasis);
        }

        public void ValidateDocument(StUF.ZKN.v0310.EDCkennisgeving document)
        {
            logger.DebugFormat("ValidateDocument:Start");
            if (document.identificatie == null || string.IsNullOrWhiteSpace(document.identificatie.Value))
            {
                logger.Error("Document identifier is empty.");
                throw new StUFZKNBusinessException("BE120404");
            }

            // A document that is still checked out cannot be unlinked and fails with BE120408.
            // Only the identifier is passed, and the other two arguments are empty strings.
            if (SqlUtility.IsDocumentCheckedOut(document.identificatie.Value, string.Empty, string.Empty))
            {
                throw new StUFZKNBusinessException("BE120408");
            }
            logger.DebugFormat("ValidateDocument:End");
        }
        private void ValidateCase(StUF.ZKN.v0310.EDCkennisgeving edcBasis)
        {
            if (edcBasis.isRelevantVoor == null || !edcBasis.isRelevantVoor.Any(x => x != null))
            {
                throw new StUFZKNBusinessException("BE120403");
            }

            // Only the first non-null relation is read. Any missing link in the chain yields null,
            // which IsNullOrWhiteSpace treats as blank.
            if (string.IsNullOrWhiteSpace(edcBasis.isRelevantVoor.First(x => x != null)?.gerelateerde?.identificatie?.Value))
            {
                throw new StUFZKNBusinessException("BE120403");
            }
        }
        #endregion
    }
}
