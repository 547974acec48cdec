/*
 * Checks a cancel-check-out request in a fixed order: sender/receiver, message code, document
 * identifier, the checkedOutId parameter, and finally a database lookup that ties that id to the
 * sending vendor. The first failing check throws and ends validation.
 */
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUF.Extention;
using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;
using Dorneno.Integrations.StUFZKN.Messages;
using log4net;
using System;
namespace Dorneno.Integrations.StUFZKN.StUFValidator
{
    /// <summary>
    /// Validates cancelling a document check-out: message code must be Di02, the document needs an
    /// identifier, and the given checkedOutId must match a current check-out by the sending vendor.
    /// </summary>
    public class EDCCancelCheckOutRequestValidator : RequestValidator<EDCCancelCheckOutRequest>
    {
        private IStufValidator stufValidator;
        private readonly EDCCancelCheckOutRequest Request;
        private static readonly ILog logger = LogManager.GetLogger(typeof(EDCCancelCheckOutRequestValidator));

        public EDCCancelCheckOutRequestValidator(EDCCancelCheckOutRequest edcCancelCheckOut) : base(edcCancelCheckOut)
        {
            Request = edcCancelCheckOut;
        }
        public override void ValidateRequest()
        {
            StufValidator.ValidateSenderReceiver(Request.stuurgegevens, ConfigurationSettingManager);
            ValidateRequestData();
        }
        private void ValidateRequestData()
        {
            if (Request.stuurgegevens.berichtcode != Berichtcode.Di02)
            {
                throw new StUFZKNBusinessException("BE510001", Request.stuurgegevens.berichtcode.ToString());
            }
            var document = Request.document;
            // A missing document throws a plain Exception, not a StUFZKNBusinessException, so no
            // BE code is produced for this case.
            if (document == null)
                throw new Exception("Provided edcKennisgeving(Document) is null");
            if (document.identificatie == null || string.IsNullOrWhiteSpace(document.identificatie.Value))
            {
                throw new StUFZKNBusinessException("BE510003");
            }

            // BE510004 covers both a missing parameters block and a blank checkedOutId, before any
            // database call is made.
            if (Request.parameters == null || string.IsNullOrWhiteSpace(Request.parameters.checkedOutId))
            {
                throw new StUFZKNBusinessException("BE510004");
            }
            // The vendor is looked up from the sender's application. An application with no vendor
            // is treated like a check-out id that does not match, and both give BE510004.
            var vendor = ConfigurationSettingManager.GetVendorByApplication(Request.stuurgegevens.zender.applicatie);
            if (vendor == null || !DbUtility.IsDocumentCheckedOut(document.identificatie.Value, vendor.Id, Request.parameters.checkedOutId))
            {
                throw new StUFZKNBusinessException("BE510004");
            }
        }
    }
}
