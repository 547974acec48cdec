/*
 * Validates a request that updates a case decision. It checks the sender and receiver, then
 * requires at least one non-null decision in object and an identifier on the last one. Every data
 * failure raises BE520003.
 */
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUF.ZDS.v0120;
using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;
using Dorneno.Integrations.StUFZKN.Messages;
using log4net;
using System;
using System.Linq;

namespace Dorneno.Integrations.StUFZKN.StUFValidator
{
    public class UpdateCaseDecisionValidator : RequestValidator<UpdateBesluitBSLRequest>
    {
        private readonly UpdateBesluitBSLRequest Request;
        private static readonly ILog logger = LogManager.GetLogger(typeof(UpdateBesluitBSLRequest));


        public UpdateCaseDecisionValidator(UpdateBesluitBSLRequest request) : base(request)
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
            // A null stuurgegevens, a null object, or an object array with no non-null entry gives
            // BE520003. Checking for a non-null entry also keeps the Last call below from
            // throwing.
            if (Request.stuurgegevens == null || Request.@object == null || !Request.@object.Any(x => x != null))
            {
                throw new StUFZKNBusinessException("BE520003");
            }
            // Only the last non-null decision in the array is validated; earlier entries are not
            // checked.
            UpdateBesluitBSLkennisgeving updatedDecision = this.Request.@object.Last(x => x != null);
            ValidateDecisionData(updatedDecision);
        }
        /// <summary>
        /// A null, empty or whitespace identificatie is logged as an error and reported with the
        /// same BE520003 code as a missing object.
        /// </summary>
        private void ValidateDecisionData(UpdateBesluitBSLkennisgeving updatedDecision)
        {
            if (updatedDecision.identificatie == null || String.IsNullOrWhiteSpace(updatedDecision.identificatie.Value))
            {
                logger.ErrorFormat("Decision identifier is empty.");
                throw new StUFZKNBusinessException("BE520003");
            }
        }
    }
}
