/*
 * Validates a document check-in. After the sender/receiver check, the message code must be Di02
 * and the last non-null document in edcLk02.object must have an identifier. If a checkedOutId is
 * given, it is checked against the sending vendor's check-out. If none is given, the document must
 * not show as checked out.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;
using Dorneno.Integrations.StUFZKN.Messages;
using log4net;
using System;
using System.Linq;
namespace Dorneno.Integrations.StUFZKN.StUFValidator
{
    public class EDCCheckInRequestValidator : RequestValidator<EDCCheckInRequest>
    {
        private readonly EDCCheckInRequest Request;
        private static readonly ILog logger = LogManager.GetLogger(typeof(EDCCheckInRequestValidator));

        public EDCCheckInRequestValidator(EDCCheckInRequest edcCheckInRequest) : base(edcCheckInRequest)
        {
            Request = edcCheckInRequest;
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

            if (Request.edcLk02 == null)
               throw new Exception("Provided edcLk02 is null");
            if (Request.edcLk02.@object == null)
                throw new Exception("Provided edcLk02.Object is null");
            // Only the last non-null entry in object is checked. If every entry is null, Last
            // throws InvalidOperationException.
            var document = this.Request.edcLk02.@object.Last(x => x != null);
            if (document == null)
                throw new Exception("Provided edcKennisgeving in request message is null");
            // A null identificatie also gives BE510003.
            if (string.IsNullOrWhiteSpace(document.identificatie?.Value))
            {
                throw new StUFZKNBusinessException("BE510003");
            }

            Vendor vendor = ConfigurationSettingManager.GetVendorByApplication(Request.stuurgegevens.zender.applicatie);

            // The ?. operator means that a missing parameters block is handled the same way as a
            // blank checkedOutId, through the else branch.
            if (!string.IsNullOrWhiteSpace(Request.parameters?.checkedOutId))
            {
                // If the sender's application maps to no vendor, this check is skipped and the
                // request passes.
                if (vendor != null && !DbUtility.IsDocumentCheckedOut(document.identificatie.Value, vendor.Id, Request.parameters.checkedOutId))
                {
                    throw new StUFZKNBusinessException("BE510004");
                }
            }
            else
            {
                // With no checkedOutId, the lookup uses empty vendor and check-out ids. A true
                // result rejects the check-in with BE510005.
                if (DbUtility.IsDocumentCheckedOut(document.identificatie.Value, string.Empty, string.Empty))
                {
                    throw new StUFZKNBusinessException("BE510005");
                }
            }
        }
    }
}
