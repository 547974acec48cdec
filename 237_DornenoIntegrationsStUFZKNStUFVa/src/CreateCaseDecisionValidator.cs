/*
 * Validates a request that creates a decision on a case. It checks the sender and receiver, then
 * the presence of the message structure, the case identifier and the decision identifier, in that
 * order. The first failed check throws a StUFZKNBusinessException.
 */
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;
using Dorneno.Integrations.StUFZKN.Messages;
using log4net;
using System;
namespace Dorneno.Integrations.StUFZKN.StUFValidator
{
    public class CreateCaseDecisionValidator : RequestValidator<CreateBesluitBSLRequest>
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(CreateCaseDecisionValidator));
        private readonly CreateBesluitBSLRequest Request;

        public CreateCaseDecisionValidator(CreateBesluitBSLRequest request) : base(request)
        {
            Request = request;
        }
        public override void ValidateRequest()
        {
            StufValidator.ValidateSenderReceiver(Request.stuurgegevens, ConfigurationSettingManager);
            ValidateRequestData();
        }
        private void ValidateRequestData()
        {
            // If any of stuurgegevens, object, besluit or zaak is null, the result is BE520001.
            // Because zaak is already checked here, the next check only reaches BE520002 for a
            // missing or blank case identificatie.
            if (Request.stuurgegevens == null || Request.@object == null || Request.@object.besluit == null || Request.@object.zaak == null)
            {
                throw new StUFZKNBusinessException("BE520001");
            }
            if (Request.@object.zaak == null || Request.@object.zaak.identificatie == null || String.IsNullOrWhiteSpace(Request.@object.zaak.identificatie.Value))
            {
                logger.ErrorFormat("Case identifier is empty.");
                throw new StUFZKNBusinessException("BE520002");
            }

            ValidateDecisionData();
        }
        /// <summary>
        /// Runs after the structure checks, so besluit is known to be non-null here. A null, empty
        /// or whitespace decision identificatie reuses BE520001.
        /// </summary>
        private void ValidateDecisionData()
        {
            if (Request.@object.besluit.identificatie == null || String.IsNullOrWhiteSpace(Request.@object.besluit.identificatie.Value))
                throw new StUFZKNBusinessException("BE520001");
        }
    }
}
