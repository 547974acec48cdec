/*
 * Validates a document check-out request. ValidateRequest logs its start and end, checks the
 * sender and receiver, and then runs the data checks. Those checks run in order: Di02 message
 * code, function name, document identifier in edcLv01.gelijk, and a database lookup through
 * SqlUtility. The first failure throws a StUFZKNBusinessException, carrying the offending message
 * code or function where one applies.
 */
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUF.Extention;
using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;
using Dorneno.Integrations.StUFZKN.Common.db;
using Dorneno.Integrations.StUFZKN.Messages;
using log4net;
using System;
namespace Dorneno.Integrations.StUFZKN.StUFValidator
{
    /// <summary>
    /// Validates a check-out request: Di02 message code, GeefZaakdocumentbewerken function, a
    /// document identifier, and no existing check-out.
    /// </summary>
    public class EDCCheckOutRequestValidator : RequestValidator<EDCCheckOutRequest>
    {
        private IStufValidator stufValidator;
        private readonly EDCCheckOutRequest request;
        private IDBUtility sqlUtility = null;
        /// <summary>
        /// Creates a DBUtility over SQLDBFactory.GetInstance() on first read and caches it. The
        /// public setter lets a caller supply another IDBUtility, which is then used in place of
        /// the one this getter would create.
        /// </summary>
        public IDBUtility SqlUtility { get { return sqlUtility ?? (sqlUtility = new DBUtility(SQLDBFactory.GetInstance())); } set { sqlUtility = value; } }
        private static readonly ILog Logger = LogManager.GetLogger(typeof(EDCCheckOutRequestValidator));

        public EDCCheckOutRequestValidator(EDCCheckOutRequest edcChekcOutRequest) : base(edcChekcOutRequest)
        {
            request = edcChekcOutRequest;
        }
        public override void ValidateRequest()
        {
            Logger.Debug("ValidateRequest: Start");
            StufValidator.ValidateSenderReceiver(request.stuurgegevens, ConfigurationSettingManager);
            ValidateRequestData();
            Logger.Debug("ValidateRequest: End");
        }
        private void ValidateRequestData()
        {
            Logger.Debug("ValidateRequestData:Start");
            if (request.stuurgegevens.berichtcode != Berichtcode.Di02)
            {
                throw new StUFZKNBusinessException("BE510001", request.stuurgegevens.berichtcode.ToString());
            }

            // The function name is compared case-insensitively; a null functie gives BE510002.
            if (!string.Equals(request.stuurgegevens.functie, "GeefZaakdocumentbewerken", StringComparison.InvariantCultureIgnoreCase))
            {
                throw new StUFZKNBusinessException("BE510002", request.stuurgegevens.functie);
            }

            // edcLv01 and gelijk are dereferenced without null checks, so both must be present. A
            // missing or blank identificatie gives BE510003.
            if (request.edcLv01.gelijk.identificatie == null || string.IsNullOrWhiteSpace(request.edcLv01.gelijk.identificatie.Value))
            {
                throw new StUFZKNBusinessException("BE510003");
            }
            // This check goes through SqlUtility, so an IDBUtility assigned through the setter
            // decides it. Empty vendor and check-out ids are passed, and a true result gives
            // BE510005.
            if (SqlUtility.IsDocumentCheckedOut(request.edcLv01.gelijk.identificatie.Value, string.Empty, string.Empty))
            {
                throw new StUFZKNBusinessException("BE510005");
            }
            Logger.Debug("ValidateRequestData:End");
        }
    }
}
