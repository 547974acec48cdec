/*
 * Validates an EDCLV01 document query in a fixed order: sender and receiver against configuration,
 * then the query parameters, then the search criteria. Each step throws StUFZKNBusinessException
 * at its first failure, so later checks do not run.
 */
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;
using Dorneno.Integrations.StUFZKN.Messages;
using log4net;

namespace Dorneno.Integrations.StUFZKN.StUFValidator
{
    public class EDCLV01RequestValidator : RequestValidator<EDCLV01Request>
    {
        #region Variables
        private readonly EDCLV01Request Request;

        static ILog logger = LogManager.GetLogger(typeof(EDCLV01RequestValidator));
        #endregion
        #region Constructor
        public EDCLV01RequestValidator(EDCLV01Request edclv01Request)
            : base(edclv01Request)
        {
            Request = edclv01Request;
        }
        #endregion
        public override void ValidateRequest()
        {
            StufValidator.ValidateSenderReceiver(Request.stuurgegevens, ConfigurationSettingManager);

            ValidateRequestData();

        }
        #region Member Functions

        private void ValidateRequestData()
        {
            logger.Debug("ValidateRequestData: Starts");

            ValidateParametersDetails();
            ValidateSearchCriteria();

            logger.Debug("ValidateRequestData: Ends");
        }

        private void ValidateParametersDetails()
        {
            logger.Debug("ValidateParametersDetails: Start");

            // Parameters must be present, sortering must be set and indicatorVervolgvraag must be
            // false, so a follow-up query is rejected with BE220401 just like a missing parameter
            // block.
            if (Request.parameters == null || Request.parameters.indicatorVervolgvraag ||
                Request.parameters.sortering == null)
            {
                throw new StUFZKNBusinessException("BE220401");
            }

            logger.Debug("ValidateParametersDetails: End");
        }

        private void ValidateSearchCriteria()
        {
            logger.Debug("ValidateSearchCriteria: Start");

            // The query must name a document through gelijk.identificatie. This uses
            // IsNullOrEmpty, so a value made only of spaces passes here.
            if (Request.gelijk == null || Request.gelijk.identificatie == null ||
                string.IsNullOrEmpty(Request.gelijk.identificatie.Value))
            {
                throw new StUFZKNBusinessException("BE220402");
            }
            logger.Debug("ValidateSearchCriteria: End");
        }
        #endregion
    }
}
