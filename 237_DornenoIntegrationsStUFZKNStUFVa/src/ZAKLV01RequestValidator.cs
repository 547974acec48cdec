namespace Dorneno.Integrations.StUFZKN.StUFValidator
{
    using Dorneno.Integrations.StUFZKN.Messages;
    using log4net;
    using Dorneno.Integrations.StUFZKN.Common;
    using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;

    /// <summary>
    /// Request validatior for ZAKLv01 request.
    /// </summary>
    public class ZAKLV01RequestValidator : RequestValidator<ZAKLV01Request>
    {
        /// <summary>
        /// Instance of ZAKLV01Request to be validated.
        /// </summary>
        private readonly ZAKLV01Request Request;

        /// <summary>
        /// Static log
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(ZAKLV01RequestValidator));

        /// <summary>
        /// Constructure for ZAKLV01RequestValidator
        /// </summary>
        /// <param name="zaklv01Request"><see cref="ZAKLV01RequestValidator"/> instance.</param>
        public ZAKLV01RequestValidator(ZAKLV01Request zaklv01Request)
            : base(zaklv01Request)
        {
            Request = zaklv01Request;
        }

        /// <summary>
        /// Overriden big picture flow
        /// </summary>
        public override void ValidateRequest()
        {
            //Validate Sender/Recevier of Request
            StufValidator.ValidateSenderReceiver(Request.stuurgegevens, ConfigurationSettingManager);

            ValidateRequestData();
        }

        /// <summary>
        /// Validates the incoming request.
        /// </summary>
        /// <exception cref="Dorneno.Integrations.StUFZKN.Common.BusinessExceptions.StUFZKNBusinessException"></exception>
        private void ValidateRequestData()
        {

            logger.Debug("ValidateRequestData: Starts");

            // Parameters are checked first. The search criteria and scope checks rely on the
            // request having passed that check.
            ValidateParametersDetails();

            //validate only if querytype is Logically addressed
            if (Request.queryScope == Messages.QueryScope.L)
            {
                ValidateSearchCriteria();
            }

            //validate if object scope is null
            ValidateScopeInformation();
            logger.Debug("ValidateRequestData: Ends");
        }

        /// <summary>
        /// Validates the scope information asents.
        /// </summary>
        private void ValidateScopeInformation()
        {
            logger.Debug("ValidateScopeInformation: Start");
            // A missing scope and a scope for any entity type other than ZAK both give the same
            // code, BE220103.
            if (Request.objScope == null)
            {
                throw new StUFZKNBusinessException("BE220103");
            }

            if (Request.objScope == null)
            {
                throw new StUFZKNBusinessException("BE220103");
            }

            // The comparison is exact and case-sensitive, so "zak" is rejected.
            if (Request.objScope.entiteittype != "ZAK")
            {
                throw new StUFZKNBusinessException("BE220103");
            }
            logger.Debug("ValidateScopeInformation: End");
        }


        /// <summary>
        /// Validates the parameters details.
        /// </summary>
        /// <exception cref="Dorneno.Integrations.StUFZKN.Common.BusinessExceptions.StUFZKNBusinessException"></exception>
        private void ValidateParametersDetails()
        {
            logger.Debug("ValidateParametersDetails: Start");

            if (Request.parameters == null)
            {
                throw new StUFZKNBusinessException("BE220101");
            }

            //in the KISS profile for caseQuery an additional request iteration is not needed
            if (Request.parameters.indicatorVervolgvraag == true)
            {
                throw new StUFZKNBusinessException("BE220101");
            }

            // A sort order must always be given, even though its value is not checked here.
            if (Request.parameters.sortering == null)
            {
                throw new StUFZKNBusinessException("BE220101");
            }

            logger.Debug("ValidateParametersDetails: End");

        }


        /// <summary>
        /// Validates the search criteria.
        /// </summary>
        /// <exception cref="Dorneno.Integrations.StUFZKN.Common.BusinessExceptions.StUFZKNBusinessException"></exception>
        private void ValidateSearchCriteria()
        {
            logger.Debug("ValidateSearchCriteria: Start");

            if (Request.gelijk == null)
            {
                throw new StUFZKNBusinessException("BE220102");
            }

            if (Request.gelijk.identificatie == null)
            {
                throw new StUFZKNBusinessException("BE220102");
            }
            else
            {
                // The identifier counts as missing when it is null or empty. A whitespace-only
                // identifier still passes, unlike the whitespace check in the case notification
                // validator.
                if (string.IsNullOrEmpty(Request.gelijk.identificatie.Value))
                {
                    throw new StUFZKNBusinessException("BE220102");
                }

            }
            logger.Debug("ValidateSearchCriteria: End");

        }
    }
}
