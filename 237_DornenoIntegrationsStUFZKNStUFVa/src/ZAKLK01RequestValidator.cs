/*
 * Validates a ZAKLK01 case notification. It optionally checks sender and receiver, then the
 * parameters and the identifier of the last non-null case, then configuration-dependent checks on
 * the case type code and status, and finally the sub-case, related documents and BSN in that
 * order. The configuration flags HIERARCHICALBOOKSYSTEM and DENYINVALIDSTATUSES switch checks on
 * or off. The status check loads case types through ConnectRepository, using the sender's
 * application and organisation. Every failure throws StUFZKNBusinessException with a BE code and
 * ends validation.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;
using Dorneno.Integrations.StUFZKN.Messages;
using DI.StUFZKN.Repository;
using log4net;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Dorneno.Integrations.StUFZKN.StUFValidator
{
    public class ZAKLK01RequestValidator : RequestValidator<ZAKLK01Request>
    {
        #region Variables
        private readonly ZAKLK01Request Request;
        static ILog logger = LogManager.GetLogger(typeof(ZAKLK01RequestValidator));
        /// <summary>
        /// Defaults to true; setting it to false before ValidateRequest skips only the
        /// sender/receiver check, and all other checks still run.
        /// </summary>
        public bool SenderReceiverValidation = true;
        #endregion
        #region Constructor
        public ZAKLK01RequestValidator(ZAKLK01Request zaklk01Request)
            : base(zaklk01Request)
        {
            Request = zaklk01Request;
        }
        #endregion

        #region Overridden Methods
        public override void ValidateRequest()
        {

            if (SenderReceiverValidation)
            {
                StufValidator.ValidateSenderReceiver(Request.stuurgegevens, ConfigurationSettingManager);
            }

            ValidateRequestData();

        }
        #endregion

        #region Member Functions

        private void ValidateRequestData()
        {
            if (Request.parameters == null)
            {
                // StUF-ZKN 3.10  BE120102 - Attribuut is leeg terwijl het gevuld moet zijn.
                throw new StUFZKNBusinessException("BE120102");
            }

            // Only mutatiesoort N is refused here; T, V, A and any other value go on to the object
            // checks.
            if (Request.parameters.mutatiesoort == StUF.ZKN.v0310.Mutatiesoort.N)
            {
                throw new StUFZKNBusinessException("BE120101", new string[] { Request.parameters.mutatiesoort.ToString() });
            }

            if (Request.@object == null || !Request.@object.Any(x => x != null))
            {
                throw new StUFZKNBusinessException("BE120102");
            }

            // Only the last non-null object is validated, so [a, b] checks b and [a, null] checks
            // a.
            var zakKennisgeving = Request.@object.Last(x => x != null);

            if (zakKennisgeving.identificatie == null || string.IsNullOrWhiteSpace(zakKennisgeving.identificatie.Value))
            {
                logger.ErrorFormat("Case identifier is empty.");
                throw new StUFZKNBusinessException("BE120102");
            }

            // For T without the hierarchical setting, the case must name a case type code. Only
            // isVan[0] is inspected, and a null first entry is rejected.
            if (Request.parameters.mutatiesoort == StUF.ZKN.v0310.Mutatiesoort.T &&
                !ConfigurationSettingManager.GetBoolValue(Constants.HIERARCHICALBOOKSYSTEM))
            {
                if (zakKennisgeving.isVan == null || !zakKennisgeving.isVan.Any() || zakKennisgeving.isVan[0].gerelateerde == null ||
                    zakKennisgeving.isVan[0].gerelateerde.code == null || string.IsNullOrWhiteSpace(zakKennisgeving.isVan[0].gerelateerde.code.Value))
                {
                    throw new StUFZKNBusinessException("BE120201");
                }
            }

            if (ConfigurationSettingManager.GetBoolValue(Constants.DENYINVALIDSTATUSES))
            {
                // Runs only when DENYINVALIDSTATUSES is configured true; otherwise any status code
                // is accepted.
                ValidateStatusDetails(zakKennisgeving);
            }

            ValidateSubCaseDetails(zakKennisgeving);
            ValidateDocument(zakKennisgeving);
            ValidateBSNumber(zakKennisgeving);
        }

        /// <summary>
        /// Validates the status details on document.
        /// </summary>
        /// <param name="zakKennisgeving">The document.</param>
        private void ValidateStatusDetails(StUF.ZKN.v0310.ZAKbasis zakKennisgeving)
        {
            logger.Debug("Varifying status of case.");
            var system = new SystemDto()
            {
                Application = Request.stuurgegevens.zender.applicatie,
                Organization = Request.stuurgegevens.zender.organisatie
            };

            CaseTypeDto caseType = null;
            // Only the first heeft entry counts. A missing or empty status code skips the whole
            // check, including the case type lookup.
            var statusCode = zakKennisgeving?.heeft?.FirstOrDefault()?.gerelateerde?.code?.Value;
            if (!string.IsNullOrEmpty(statusCode))
            {
                var connectRepository = new ConnectRepository(ConfigurationSettingManager, system, false);

                var code = zakKennisgeving?.isVan?.FirstOrDefault()?.gerelateerde?.code?.Value;
                if (!string.IsNullOrEmpty(code))
                {
                    logger.Debug($"Fetching CaseType with code:'{code}'...");
                    caseType = connectRepository.GetCaseType(code);
                }

                // Reached when isVan has no code or the lookup finds nothing; the case type
                // configured under UnknownCaseTypeCode is used instead, and if that also returns
                // null the request fails with BE130201.
                if (caseType == null)
                {
                    logger.Debug($"Fetching CaseType with UnknownCaseTypeCode...");
                    caseType = connectRepository.GetCaseType(ConfigurationSettingManager.GetStringValue("UnknownCaseTypeCode"));
                }

                if (caseType == null)
                {
                    throw new StUFZKNBusinessException("BE130201");
                }

                // The status code must appear in the resolved case type's Statusses; a code
                // missing from that list fails with BE120203.
                if (!caseType.Statusses.Contains(statusCode))
                {
                    throw new StUFZKNBusinessException("BE120203");
                }
            }

            logger.Debug("Varifying status of case completed.");
        }

        /// <summary>
        /// Validates the BS number in the case.
        /// </summary>
        /// <param name="zakKennisgeving">The case kennisgeving.</param>
        private void ValidateBSNumber(StUF.ZKN.v0310.ZAKbasis zakKennisgeving)
        {
            logger.Debug($"ValidateBSNumber:Start");
            string value = string.Empty;
            // Only the first initiator, its first NPSNININGbasis item and that item's first BSNe
            // value are examined; if any of them is missing, validation passes silently.
            if (zakKennisgeving.heeftAlsInitiator != null && zakKennisgeving.heeftAlsInitiator.Any() &&
               zakKennisgeving.heeftAlsInitiator[0].gerelateerde != null &&
               zakKennisgeving.heeftAlsInitiator[0].gerelateerde.Items != null &&
               zakKennisgeving.heeftAlsInitiator[0].gerelateerde.Items.Any())
            {
                var nps = zakKennisgeving.heeftAlsInitiator[0].gerelateerde.Items.OfType<StUF.ZKN.v0310.NPSNININGbasis>().FirstOrDefault();
                if (nps != null && nps.Items != null)
                {
                    var bsvesdNummer = nps.Items.OfType<StUF.ZKN.v0310.BSNe>().FirstOrDefault();
                    if (bsvesdNummer != null)
                    {
                        value = bsvesdNummer.Value;
                        // The pattern accepts exactly 8 or 9 digits: "12345678" and "123456789"
                        // pass, while "1234567" or "12345678A" fail with BE120202. An empty value
                        // is not tested.
                        if (!string.IsNullOrEmpty(value) && !Regex.IsMatch(value, "^[0-9]{8,9}$"))
                        {
                            throw new StUFZKNBusinessException("BE120202");
                        }
                    }
                }
            }


            logger.Debug($"ValidateBSNumber:End");
        }

        /// <summary>
        /// Validates the document in the case.
        /// </summary>
        /// <param name="zakKennisgeving">The case kennisgeving.</param>
        private void ValidateDocument(StUF.ZKN.v0310.ZAKbasis zakKennisgeving)
        {
            // Every related document entry must be non-null and have gerelateerde set. Each one is
            // then checked by EDCLK01RequestValidator.ValidateDocument under code BE120401.
            if (zakKennisgeving.heeftRelevant != null && zakKennisgeving.heeftRelevant.Any())
            {
                foreach (StUF.ZKN.v0310.ZAKEDCbasis edc in zakKennisgeving.heeftRelevant)
                {
                    if (edc == null || edc.gerelateerde == null)
                    {
                        throw new StUFZKNBusinessException("BE120401");
                    }

                    EDCLK01RequestValidator.ValidateDocument(edc.gerelateerde, "BE120401");
                }
            }
        }

        /// <summary>
        /// Validates the sub case details.
        /// </summary>
        /// <param name="zakKennisgeving">The case kennisgeving.</param>
        /// <exception cref="StUFZKNBusinessException"></exception>
        private void ValidateSubCaseDetails(StUF.ZKN.v0310.ZAKbasis zakKennisgeving)
        {
            if (zakKennisgeving.zaakniveau != null)
            {
                // TryParse leaves 0 when parsing fails, so an empty or non-numeric zaakniveau is
                // treated as a top-level case, while "2" counts as a sub case.
                int.TryParse(zakKennisgeving.zaakniveau.Value, out int zaakniveau);
                if (zaakniveau > 1)
                {// This is a sub case
                    logger.Debug("Case is sub case.");
                    logger.Debug("Validating Subcase information");
                    // A sub case needs an extraElementen entry named exactly isDeelZaakVan with a
                    // non-blank value; otherwise it fails with BE120104.
                    if (zakKennisgeving.extraElementen == null ||
                        !zakKennisgeving.extraElementen.Any(x => x != null &&
                        x.naam == "isDeelZaakVan" && !string.IsNullOrWhiteSpace(x.Value)))
                    {
                        throw new StUFZKNBusinessException("BE120104");
                    }
                }
            }
        }
        #endregion
    }
}
