/*
 * Validates an EDCLK01 request that carries documents and their case links. After an optional
 * sender/receiver check, it requires parameters with an allowed mutatiesoort and at least one
 * non-null object. It then checks the last non-null document and that document's last non-null
 * case link. ValidateDocument is public and static and takes the error code as an argument, so the
 * same document checks can raise different codes.
 */
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;
using Dorneno.Integrations.StUFZKN.Messages;
using log4net;
using System;
using System.Linq;
namespace Dorneno.Integrations.StUFZKN.StUFValidator
{
    public class EDCLK01RequestValidator : RequestValidator<EDCLK01Request>
    {
        /// <summary>
        /// Public switch; setting it to false skips the sender/receiver check so that only the
        /// request data is validated.
        /// </summary>
        public bool SenderReceiverValidation = true;
        private readonly EDCLK01Request Request;
        private static readonly ILog logger = LogManager.GetLogger(typeof(EDCLK01RequestValidator));
        public EDCLK01RequestValidator(EDCLK01Request edclk01Request) : base(edclk01Request)
        {
            Request = edclk01Request;
        }

        public override void ValidateRequest()
        {
            if (SenderReceiverValidation)
            {
                StufValidator.ValidateSenderReceiver(Request.stuurgegevens, ConfigurationSettingManager);
            }
            ValidateRequestData();
        }
        private void ValidateRequestData()
        {
            if (Request.parameters == null)
            {
                // A missing parameters block reports BE120402 with a single empty string as its
                // argument. This is the same code used for a rejected mutatiesoort.
                throw new StUFZKNBusinessException("BE120402", new string[] { string.Empty });
            }

            // Item4 is always rejected, and Item2 is accepted only when CMDRequest is true. Any
            // other mutatiesoort passes.
            if (Request.parameters.mutatiesoort == Mutatiesoort.Item4 ||
                (Request.parameters.mutatiesoort == Mutatiesoort.Item2 && !Request.CMDRequest))
            {
                throw new StUFZKNBusinessException("BE120402", Request.parameters.mutatiesoort.ToString());
            }

            // Guards the Last call below. Last with a predicate throws when nothing matches, so an
            // array holding only nulls is turned into BE120403 here.
            if (Request.@object == null || !Request.@object.Any(x => x != null))
            {
                throw new StUFZKNBusinessException("BE120403");
            }

            EDCbasis document = this.Request.@object.Last(x => x != null);
            ValidateDocument(document, "BE120404");
            ValidateCase(document);
        }

        public static void ValidateDocument(EDCbasis document, string errorCode)
        {
            logger.DebugFormat("ValidateDocument:Start");
            if (document.dctomschrijving != null)
            {
                logger.DebugFormat("DocumentType description: {0}", document.dctomschrijving.Value);
            }

            if (document.identificatie == null || string.IsNullOrWhiteSpace(document.identificatie.Value))
            {
                logger.ErrorFormat("Document identifier is empty.");
                throw new StUFZKNBusinessException(errorCode);
            }

            // A document that has inhoud must also have a non-empty FilePath. Otherwise the
            // caller-supplied code is raised, just as for a missing identifier.
            if (document.inhoud != null && string.IsNullOrEmpty(document.FilePath))
            {
                logger.ErrorFormat("File details are provided without file content.");
                throw new StUFZKNBusinessException(errorCode);
            }
            logger.DebugFormat("ValidateDocument:End");
        }
        /// <summary>
        /// Uses the last non-null isRelevantVoor entry as the case link. A missing list, a list of
        /// only nulls, or a link with no non-blank gerelateerde identificatie all give BE120403.
        /// </summary>
        private static void ValidateCase(EDCbasis edcBasis)
        {
            if (edcBasis.isRelevantVoor == null || !edcBasis.isRelevantVoor.Any(x => x != null))
            {
                throw new StUFZKNBusinessException("BE120403");
            }

            EDCZAKbasis zaaklink = edcBasis.isRelevantVoor.Last(x => x != null);
            if (zaaklink.gerelateerde == null || zaaklink.gerelateerde.identificatie == null || String.IsNullOrWhiteSpace(zaaklink.gerelateerde.identificatie.Value))
            {
                throw new StUFZKNBusinessException("BE120403");
            }
        }
    }
}
