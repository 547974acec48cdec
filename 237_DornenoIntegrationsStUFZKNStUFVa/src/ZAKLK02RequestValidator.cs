/*
 * Checks an incoming ZAKLK02 request and reports the first failed rule by throwing a
 * StUFZKNBusinessException that carries a StUF-ZKN error code. ValidateRequest first passes the
 * control data (stuurgegevens) to StufValidator.ValidateSenderReceiver, then ValidateRequestData
 * runs the content rules in a fixed order: parameters, change type, object list, required fields
 * per change type, status (only when the DENYINVALIDSTATUSES setting is on), sub case, related
 * documents and BSN. All content checks work on the last non-null entry of the object list, which
 * every helper receives as its argument. Nothing is returned; a request that reaches the end
 * without an exception is accepted.
 */
namespace Dorneno.Integrations.StUFZKN.StUFValidator
{
    using Dorneno.Integrations.StUFZKN.Messages;
    using System.Linq;
    using Dorneno.Integrations.StUF.ZKN.v0310;
    using System;
    using log4net;
    using Dorneno.Integrations.StUFZKN.Common;
    using Dorneno.Integrations.Base.Dtos;
    using DI.StUFZKN.Repository;
    using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Request validator of message to be send
    /// </summary>
    public class ZAKLK02RequestValidator : RequestValidator<ZAKLK02Request>
    {
        /// <summary>
        /// Instance of <see cref="ZAKLK02Request"/> to be validated.
        /// </summary>
        private readonly ZAKLK02Request Request;

        /// <summary>
        /// static log
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(ZAKLK02RequestValidator));

        /// <summary>
        /// Initialize instance <see cref="ZAKLK02RequestValidator"/> class.
        /// </summary>
        /// <param name="zaklk02Request">instance of request.</param>
        public ZAKLK02RequestValidator(ZAKLK02Request zaklk02Request)
            : base(zaklk02Request)
        {
            // Holds the same instance as the base requestObject, typed as ZAKLK02Request so the
            // helpers can read its members directly.
            Request = zaklk02Request;
        }

        /// <summary>
        /// overriden flow
        /// </summary>
        public override void ValidateRequest()
        {
            // A null request throws nothing and skips every check, sender and receiver included.
            if (Request != null)
            {
                //Validate Sender/Recevier of Request
                StufValidator.ValidateSenderReceiver(Request.stuurgegevens, ConfigurationSettingManager);

                // Runs only after the sender and receiver check, so an unknown sender is reported
                // before any content error.
                ValidateRequestData();
            }
        }


        /// <summary>
        /// Validates for inconoming request data
        /// </summary>
        private void ValidateRequestData()
        {            
            if (Request.parameters == null)
            {
                // StUF-ZKN 3.10  BE120102 - Attribuut is leeg terwijl het gevuld moet zijn.
                throw new StUFZKNBusinessException("BE120102");
            }

            // A V1 change is refused right after the parameters check, so the object list is not
            // looked at for that change type.
            if (Request.parameters.mutatiesoort == Mutatiesoort.V1)
            {
                // StUF-ZKN 3.10 BE120101 - Verwijderen is niet toegestaan.	
                throw new StUFZKNBusinessException("BE120101", Request.parameters.mutatiesoort.ToString());
            }

            // Rejects both a missing list and a list with only null entries, which makes the Last
            // call below safe.
            if (Request.@object == null || !Request.@object.Any(x => x != null))
            {
                // StUF-ZKN 3.10  BE120102 - Attribuut is leeg terwijl het gevuld moet zijn.
                throw new StUFZKNBusinessException("BE120102");
            }
            
            // Takes the last non-null entry, e.g. for the list [A, null, B] this is B and for [A,
            // null] it is A.
            var zakKennisgeving = Request.@object.Last(x => x != null);
            
            //Validate Case Details
            if (Request.parameters.mutatiesoort == Mutatiesoort.T || Request.parameters.mutatiesoort == Mutatiesoort.I)
            {
                if (zakKennisgeving.identificatie == null || string.IsNullOrWhiteSpace(zakKennisgeving.identificatie.Value))
                {
                    logger.ErrorFormat("Case identifier is empty.");
                    throw new StUFZKNBusinessException("BE120102");
                }
            }
            // Change type V2 requires a description and a case type code.
            if (Request.parameters.mutatiesoort == Mutatiesoort.V2)
            {
                if (zakKennisgeving.omschrijving == null || string.IsNullOrWhiteSpace(zakKennisgeving.omschrijving.Value))
                {
                    throw new StUFZKNBusinessException("BE120102");
                }

                // Only the first isVan entry is checked, and a missing case type code gives
                // BE120201 instead of the generic BE120102.
                if (zakKennisgeving.isVan == null || !zakKennisgeving.isVan.Any() || zakKennisgeving.isVan[0].gerelateerde == null || zakKennisgeving.isVan[0].gerelateerde.code == null
                        || string.IsNullOrWhiteSpace(zakKennisgeving.isVan[0].gerelateerde.code.Value))
                {
                    throw new StUFZKNBusinessException("BE120201");
                }
            }

            // The status check runs only when the DENYINVALIDSTATUSES setting is true.
            if (ConfigurationSettingManager.GetBoolValue(Constants.DENYINVALIDSTATUSES))
            {
                ValidateStatusDetails(zakKennisgeving);
            }
                        
            // The checks below run in this order and the first one that throws stops the rest.
            ValidateSubCaseDetails(zakKennisgeving);
            ValidateDocument(zakKennisgeving);
            ValidateBSNumber(zakKennisgeving);
        }

        /// <summary>
        /// Validates Status details of Case
        /// </summary>
        /// <param name="zakKennisgeving"></param>
        private void ValidateStatusDetails(ZAKbasis zakKennisgeving)
        {
            logger.Debug("Varifying status of case.");
            // The sender application and organisation from stuurgegevens are passed to the
            // repository that looks up case types.
            var systemDto = new SystemDto { Application = Request.stuurgegevens.zender.applicatie, Organization = Request.stuurgegevens.zender.organisatie };
            var ConnectRepo = new ConnectRepository(ConfigurationSettingManager, systemDto, false);


            CaseTypeDto caseTypeDto = null;

            // The status is checked only when the first heeft entry carries a status code;
            // otherwise the method returns without any lookup.
            if (!string.IsNullOrEmpty(zakKennisgeving?.heeft?.FirstOrDefault()?.gerelateerde?.code?.Value))
            {
                // With no case type code on the first isVan entry, no lookup is made here and the
                // fallback below is used.
                if (!string.IsNullOrEmpty(zakKennisgeving?.isVan?.FirstOrDefault()?.gerelateerde?.code?.Value))
                {
                    logger.Debug("Fetching CaseType with code:'" + zakKennisgeving.isVan[0].gerelateerde.code.Value + "'...");
                    caseTypeDto = ConnectRepo.GetCaseType(zakKennisgeving.isVan[0].gerelateerde.code.Value);
                }

                // A code that finds no case type, or a missing code, falls back to the case type
                // named by the UnknownCaseTypeCode setting.
                if (caseTypeDto == null)
                {
                    logger.Debug("Fetching CaseType with UnknownCaseTypeCode...");
                    caseTypeDto = ConnectRepo.GetCaseType(ConfigurationSettingManager.GetStringValue("UnknownCaseTypeCode"));
                }


                if (caseTypeDto == null)
                {
                    // Neither the given code nor the fallback code found a case type.
                    throw new StUFZKNBusinessException("BE130201");
                }
                else if (!caseTypeDto.Statusses.Contains(zakKennisgeving.heeft[0].gerelateerde.code.Value))
                {
                    // The status code must appear in the Statusses of the case type found, e.g. a
                    // status code absent from that list throws BE120203.
                    throw new StUFZKNBusinessException("BE120203");
                }
            }
            logger.Debug("Varifying status of case completed.");
        }

        /// <summary>
        /// Validates the document.
        /// </summary>
        /// <param name="zakKennisgeving"></param>
        private void ValidateDocument(ZAKbasis zakKennisgeving)
        {
            // Cases without related documents pass this check.
            if (zakKennisgeving.heeftRelevant != null && zakKennisgeving.heeftRelevant.Any())
            {
                foreach (var statusDocument in zakKennisgeving.heeftRelevant)
                {
                    // Any null entry, or entry without its related document, fails the whole
                    // request.
                    if (statusDocument == null || statusDocument.gerelateerde == null)
                    {
                        throw new StUFZKNBusinessException("BE120401");
                    }

                    // Each document is checked with BE120401 as its error code and a flag that is
                    // true only when its verwerkingssoort is C.
                    EDCLK02RequestValidator.ValidateDocument(statusDocument.gerelateerde, "BE120401", statusDocument.gerelateerde.verwerkingssoort == Verwerkingssoort.C);
                }
            }
        }

        /// <summary>
        /// Validates the sub case details.
        /// </summary>
        /// <param name="zakKennisgeving"></param>
        private void ValidateSubCaseDetails(ZAKbasis zakKennisgeving)
        {
            //Check if case is Sub case
            if (zakKennisgeving.zaakniveau != null)
            {
                int number;
                // A missing or non-numeric level leaves number at 0, so the case is treated as a
                // main case; e.g. "2" gives 2 and triggers the check, "1" or "x" skip it.
                Int32.TryParse(zakKennisgeving.zaakniveau.Value, out number);

                //Sub case
                if (number > 1)
                {
                    logger.Debug("Case is sub case.");
                    //Check parent
                    logger.Debug("Validating Subcase information");

                    // A sub case needs at least one extra element named "isDeelZaakVan" with a
                    // non-blank value.
                    if (zakKennisgeving.extraElementen == null || !zakKennisgeving.extraElementen.Any(x => x != null && x.naam == "isDeelZaakVan" && !string.IsNullOrWhiteSpace(x.Value)))
                    {
                        throw new StUFZKNBusinessException("BE120104");
                    }
                }
            }
        }



        /// <summary>
        /// Validates the bs number.
        /// </summary>
        /// <param name="zakKennisgeving"></param>
        private void ValidateBSNumber(ZAKbasis zakKennisgeving)
        {
            logger.Debug("ValidateBSNumber:Start");
            string bsnNumber = string.Empty;
            // Only the first initiator is read, cast to ZAKBTRbasis, and its related Items must be
            // a non-empty object array.
            if (zakKennisgeving.heeftAlsInitiator != null && zakKennisgeving.heeftAlsInitiator.Any() && ((ZAKBTRbasis)zakKennisgeving.heeftAlsInitiator[0]).gerelateerde != null
                && ((ZAKBTRbasis)zakKennisgeving.heeftAlsInitiator[0]).gerelateerde.Items != null && ((object[])((ZAKBTRbasis)zakKennisgeving.heeftAlsInitiator[0]).gerelateerde.Items).Any())
            {
                // Takes the first natural-person entry among the related items; any other item
                // kinds are ignored.
                var naturlkItems = ((object[])((ZAKBTRbasis)zakKennisgeving.heeftAlsInitiator[0]).gerelateerde.Items).OfType<NPSNININGbasis>().FirstOrDefault();
                if (naturlkItems != null && naturlkItems.Items != null)
                {
                    var item = naturlkItems.Items.OfType<BSNe>().FirstOrDefault();
                    if (item != null)
                    {
                        bsnNumber = item.Value;
                        // An empty BSN passes; a filled one must be 8 or 9 digits only, e.g.
                        // "12345678" passes while "1234567" or "12345678A" throws BE120202.
                        if (!string.IsNullOrEmpty(bsnNumber) && !Regex.IsMatch(bsnNumber, "^[0-9]{8,9}$"))
                        {
                            throw new StUFZKNBusinessException("BE120202");
                        }
                    }
                }
            }
            logger.Debug("ValidateBSNumber:End");
        }

    }
}
