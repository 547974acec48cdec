/*
 * Turns a StUF ZKN case notification request into a CaseDto and answers two follow-up questions
 * about the same request: which related cases were dropped, and how a decision entry maps to a
 * CaseDecisionDto. ConvertFrom takes the organisation code from the routing data. It then reads
 * the last non-null entry of the request's object array, filling identifiers, payment data, extra
 * elements, location, sub and related cases, dates, result, status, documents and decisions. It
 * finishes by calling the partial-class helpers for case handler, responsible person, BAG objects
 * and initiator details. GetRelatedCases is shared by ConvertFrom and GetCaseToUnlink, and
 * ConvertToCaseDecisionDto is applied to each decision entry. The only shared state is the three
 * injected services, but ConvertFrom writes a generated identifier back into the request entry
 * when none was supplied.
 */
using System.Collections.Generic;
using System.Linq;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Identification;
using Dorneno.Integrations.StUF.Extention;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.Messages;
using Dorneno.Integrations.StUFZKN.StUFMessageManager.Interfaces;
using log4net;

namespace Dorneno.Integrations.StUFZKN.StUFMessageManager
{
    public partial class CaseConverter : BaseConverter, ICaseConverter
    {
        /// <summary>
        /// Used for tracing every mapped value at Debug level and the "nothing found" cases at Info
        /// level.
        /// </summary>
        private readonly ILog logger;
        /// <summary>
        /// Read for the NoStatus switch and handed to ConverterFactory so the document converters
        /// share the same settings.
        /// </summary>
        private readonly IConfigurationSettingManager configurationSettingManager;
        /// <summary>
        /// Only consulted in the non-CMD path, to mint a case identifier when the request carries
        /// none.
        /// </summary>
        private readonly IIdentificationProvider identificationProvider;

        /// <summary>
        /// Stores the three dependencies as given; none is checked for null here, so a missing one
        /// fails only when first used.
        /// </summary>
        public CaseConverter(ILog logger, IConfigurationSettingManager configurationSettingManager, IIdentificationProvider identificationProvider)
        {
            this.logger = logger;
            this.configurationSettingManager = configurationSettingManager;
            this.identificationProvider = identificationProvider;
        }

        /// <summary>
        /// Always returns a CaseDto. When the object array is null or empty, only OrganisationCode
        /// can be set and every other property keeps its default. CMDRequest switches identifier
        /// handling: the request's identificatie is used as-is and nothing is generated.
        /// </summary>
        public CaseDto ConvertFrom(ZAKLKRequest zakLk, bool CMDRequest = false)
        {
            logger.Debug("ConvertFrom: Start");

            var caseDto = new CaseDto();

            #region Common for Zaak

            //source system for uniqueness
            if (zakLk.stuurgegevens != null)
            {
                // The receiver's administratie wins; the sender's is used only when the receiver
                // or its administratie is null, and when both are absent OrganisationCode stays
                // unset.
                if (zakLk.stuurgegevens.ontvanger != null && zakLk.stuurgegevens.ontvanger.administratie != null)
                {
                    caseDto.OrganisationCode = zakLk.stuurgegevens.ontvanger.administratie;
                    logger.DebugFormat("Case OrganisationCode(By Receiver)={0}", caseDto.OrganisationCode);
                }
                else if (zakLk.stuurgegevens.zender != null && zakLk.stuurgegevens.zender.administratie != null)
                {
                    caseDto.OrganisationCode = zakLk.stuurgegevens.zender.administratie;
                    logger.DebugFormat("Case OrganisationCode(By Sender)={0}", caseDto.OrganisationCode);
                }
            }

            if (zakLk.@object != null && zakLk.@object.Any())
            {
                // Only one entry is mapped, the last non-null one, which is the same entry
                // GetCaseToUnlink treats as the updated state; if every entry is null, Last
                // throws.
                var zakkennisgeving = zakLk.@object.Last(x => x != null);

                // The CMD zkn request comes with Mark as ID, so in case of a "VerdwijnenZaak" used Mark as ID.
                if (CMDRequest)
                {
                    logger.Debug("Request is from CMD so setting the Mark as identifier.");
                    // In this path a blank identifier is only logged, so UniqueId stays unset and
                    // ExternalIdentifierType is not assigned.
                    if (zakkennisgeving.identificatie != null && !string.IsNullOrWhiteSpace(zakkennisgeving.identificatie.Value))
                    {
                        caseDto.UniqueId = zakkennisgeving.identificatie.Value;
                    }
                    else
                    {
                        logger.Error("Identifier is not present in the request.");
                    }
                }
                else
                {
                    if (zakkennisgeving.identificatie == null || string.IsNullOrWhiteSpace(zakkennisgeving.identificatie.Value))
                    {
                        // The generated identifier is written into the request entry itself, so
                        // every later read of zakkennisgeving.identificatie, including the
                        // assignment to UniqueId just below, sees it. ExternalId is filled only in
                        // this generated case.
                        zakkennisgeving.identificatie = new ZaakIdentificatiee {Value = identificationProvider.GetCaseIdentifier()};
                        caseDto.ExternalId = zakkennisgeving.identificatie.Value;
                    }

                    // Set whether the identifier came from the request or from the provider.
                    caseDto.ExternalIdentifierType = "RGBZ";
                    caseDto.UniqueId = zakkennisgeving.identificatie.Value;
                }

                logger.DebugFormat("Case UniqueID={0}", caseDto.UniqueId);

                // for activity.ShortText
                var explanation = zakkennisgeving.toelichting.GetValue(string.Empty);
                // The explanation is passed through Truncate with a limit of 1000; a missing
                // toelichting becomes an empty string first.
                caseDto.Explanation = explanation.Truncate(1000);
                logger.DebugFormat("Case Explanation={0}", caseDto.Explanation);

                BetalingsIndicatie? paymentStatus = null;
                // PaymentStatus is assigned only when the request holds a value, and then takes
                // the enum member's name via ToString.
                if (zakkennisgeving.betalingsIndicatie.TryGetValue(out paymentStatus))
                {
                    caseDto.PaymentStatus = paymentStatus.ToString();
                    logger.DebugFormat("Payment Status is '{0}'", caseDto.PaymentStatus);
                }

                // add extraElementen for CMS Payment ID if available.
                if (zakkennisgeving.extraElementen != null && zakkennisgeving.extraElementen.Length > 0)
                {
                    logger.Debug("Extra element is provided...");
                    // This working copy drops null entries, and Find always takes the first
                    // element with a matching naam, so duplicates after it are ignored. Removing
                    // matched elements from this list does not change the request: the extended
                    // properties below are still built from the original extraElementen array.
                    var extraElements = zakkennisgeving.extraElementen.Where(x => x != null).ToList();
                    var extraElement = extraElements.Find(x => x.naam == "betalingsIdentificatie");
                    if (extraElement != null)
                    {
                        caseDto.PaymentID = extraElement.Value;
                        logger.DebugFormat("Case PaymentId='{0}'", caseDto.PaymentID);
                        extraElements.Remove(extraElement);
                    }

                    var locationElement = extraElements.Find(x => x.naam == "globaleLocatie");
                    // A globaleLocatie element with a blank value is ignored and left in the list,
                    // which lets the location fallback further down apply.
                    if (locationElement != null && !string.IsNullOrWhiteSpace(locationElement.Value))
                    {   // most CMS supplier uses global location in extra element.
                        caseDto.Location = locationElement.Value;
                        logger.DebugFormat("Location set from ExtraElement = '{0}'", caseDto.Location);
                        extraElements.Remove(locationElement);
                    }

                    // Handling the extra element for sub case
                    var extraElementSubCase = IsSubCase(zakkennisgeving);
                    // isDeelZaakVan is read only when zaakniveau marks the case as a sub case. An
                    // element with that name on a level-1 case is ignored, so IsSubCase and
                    // MainCase stay unset.
                    if (extraElementSubCase)
                    {
                        var mainCaseId = extraElements.Find(x => x.naam == "isDeelZaakVan");
                        if (mainCaseId != null)
                        {
                            caseDto.IsSubCase = true;
                            caseDto.MainCase = new CaseDto { UniqueId = mainCaseId.Value };
                            logger.DebugFormat("MainCase Id {0}", caseDto.MainCase.UniqueId);
                            extraElements.Remove(mainCaseId);
                        }
                    }

                    caseDto.ExtendedProperties = GetDynamicExtendedProperties(zakkennisgeving.extraElementen);
                }

                //for location
                if (string.IsNullOrWhiteSpace(caseDto.Location))
                {
                    // Runs both when no extra elements were sent and when they held no usable
                    // globaleLocatie.
                    caseDto.Location = ExtractCaseLocation(zakkennisgeving);   // external system find
                    logger.DebugFormat("Location set from AOA/OPR :'{0}'", caseDto.Location);
                }

                // Handling the Sub cases
                if (zakkennisgeving.heeftAlsDeelzaak != null && string.Compare(zakkennisgeving.heeftAlsDeelzaak[0].entiteittype, "ZAKZAKDEL", System.StringComparison.OrdinalIgnoreCase) == 0)
                {
                    logger.DebugFormat("Adding sub case information");

                    caseDto.HasSubCase = true;
                    foreach (var hasSubCase in zakkennisgeving.heeftAlsDeelzaak)
                    {
                        if (hasSubCase.gerelateerde != null && hasSubCase.gerelateerde.identificatie != null && !string.IsNullOrWhiteSpace(hasSubCase.gerelateerde.identificatie.Value))
                        {
                            caseDto.SubCases.Add(new CaseDto { UniqueId = hasSubCase.gerelateerde.identificatie.Value });
                            logger.DebugFormat("sub case: {0}", hasSubCase.gerelateerde.identificatie.Value);
                        }
                    }
                }
                //Handling of related cases
                caseDto.RelatedCases = GetRelatedCases(zakkennisgeving);

                // Zends CaseResponse asynchronously back to Sender?
                caseDto.Sleutelverzendend = zakkennisgeving.sleutelVerzendend;

                // Assign caseHandler where applicable
                AssignCaseHandler(caseDto, zakkennisgeving);

                // to populate requestor and target
                AssignCaseResponsiblePerson(caseDto, zakkennisgeving);

                //getting information for case type
                if (zakkennisgeving.isVan != null && zakkennisgeving.isVan.Any() && zakkennisgeving.isVan[0].gerelateerde != null)
                {
                    // Only the first isVan entry is read, and a missing code becomes an empty
                    // string.
                    caseDto.CaseType = new CaseTypeDto { Code = zakkennisgeving.isVan[0].gerelateerde.code.GetValue(string.Empty) };
                    logger.DebugFormat("caseDto.CaseType.code {0}", caseDto.CaseType.Code);
                }

                //for description
                caseDto.Description = zakkennisgeving.omschrijving.GetValue(string.Empty);
                logger.DebugFormat("caseDto.Description {0}", caseDto.Description ?? "[NOT PROVIDED]");

                //for intake
                if (zakkennisgeving.kenmerk != null && zakkennisgeving.kenmerk.Any())
                {
                    // Only the first kenmerk entry is used, for both IntakeId and MarkSource.
                    caseDto.IntakeId = zakkennisgeving.kenmerk[0].kenmerk.GetValue(string.Empty);
                    logger.DebugFormat("caseDto.IntakeId {0}", caseDto.IntakeId ?? "[EMPTY]");

                    caseDto.MarkSource = zakkennisgeving.kenmerk[0].bron.GetValue(string.Empty);
                    logger.DebugFormat("caseDto.MarkSource {0}", caseDto.MarkSource ?? "[EMPTY]");
                }

                //for ActualEndDate
                caseDto.ActualEndDate = zakkennisgeving.einddatum.GetValue(MinDateTime).ToDate();
                logger.DebugFormat("caseDto.ActualEndDate {0}", caseDto.ActualEndDate.ToDornenoLogDateString());

                //for startdate
                caseDto.StartDate = zakkennisgeving.startdatum.GetValue(MinDateTime).ToDate();
                logger.DebugFormat("caseDto.StartDate {0}", caseDto.StartDate.ToDornenoLogDateString());
                
                //for registrationdate
                caseDto.RegistrationDate = zakkennisgeving.registratiedatum.GetValue(MinDateTime).ToDate();
                logger.DebugFormat("caseDto.RegistrationDate {0}", caseDto.RegistrationDate.ToDornenoLogDateString());
                 
                //for planned enddate
                caseDto.PlannedEndDate = zakkennisgeving.einddatumGepland.GetValue(MinDateTime).ToDate();
                logger.DebugFormat("caseDto.PlannedEndDate {0}", caseDto.PlannedEndDate.ToDornenoLogDateString());
                
                //for replacement date
                caseDto.MaximumEndDate = zakkennisgeving.uiterlijkeEinddatum.GetValue(MinDateTime).ToDate();
                logger.DebugFormat("caseDto.MaximumEndDate {0}", caseDto.MaximumEndDate.ToDornenoLogDateString());

                //for Result
                if (zakkennisgeving.resultaat != null)
                {
                    // Result is created only when resultaat is present; its Code comes from the
                    // result's omschrijving, not from a code field.
                    caseDto.Result = new ResultDto
                    {
                        Code = zakkennisgeving.resultaat.omschrijving.GetValue(string.Empty),
                        Explanation = zakkennisgeving.resultaat.toelichting.GetValue(string.Empty)
                    };

                    logger.DebugFormat("caseDto.Result.Code: {0} and caseDto.Result.Explanation:{1}", caseDto.Result.Code, caseDto.Result.Explanation);
                }

                // A true NoStatus setting skips status mapping entirely, leaving Status unset even
                // when the request contains one.
                bool noStatus = configurationSettingManager.GetBoolValue("NoStatus");
                if (!noStatus && zakkennisgeving.heeft != null && zakkennisgeving.heeft.Any())
                {
                    // Only the first heeft entry is considered.
                    var zakstatus = zakkennisgeving.heeft[0];
                    //STUF status code is optional, TDDC will use STUF status description when STUF status code is not  set
                    if (zakstatus.gerelateerde != null)
                    {
                        caseDto.Status = new StatusDto();
                        var statusCode = zakstatus.gerelateerde.code.GetValue(string.Empty);
                        // Example: code "" with zktcode "Z01" gives Status.Code "Z01"; a non-empty
                        // code is always kept. The description uses the same fallback to
                        // zktomschrijving.
                        caseDto.Status.Code = string.IsNullOrEmpty(statusCode) ? zakstatus.gerelateerde.zktcode.GetValue(string.Empty) : statusCode;
                        var statusDescription = zakstatus.gerelateerde.omschrijving.GetValue(string.Empty);
                        caseDto.Status.Description = string.IsNullOrEmpty(statusDescription) ? zakstatus.gerelateerde.zktomschrijving.GetValue(string.Empty) : statusDescription;
                    }
                }

                //for Documents
                if (zakkennisgeving.heeftRelevant != null && zakkennisgeving.heeftRelevant.Any(x => x.gerelateerde != null))
                {
                    caseDto.DocumentList = new List<DocumentDto>();
                    // One document converter is created and reused for every document entry;
                    // entries whose gerelateerde is null are skipped, and DocumentList is assigned
                    // only when at least one entry qualifies.
                    var documentConverter = ConverterFactory.DocumentConverter(configurationSettingManager);
                    foreach (var doccumentInZaak in zakkennisgeving.heeftRelevant.Where(x => x.gerelateerde != null))
                    {
                        caseDto.DocumentList.Add(documentConverter.ConvertFrom(doccumentInZaak.gerelateerde));
                    }
                }
                else
                {
                    logger.Info("No documents found in request");
                }

                //for case decision
                if (zakkennisgeving.leidtTot != null && zakkennisgeving.leidtTot.Any(x => x.gerelateerde != null))
                {
                    // Each decision goes through ConvertToCaseDecisionDto, which requires the
                    // decision's identificatie to be present.
                    caseDto.CaseDecisionList = new List<CaseDecisionDto>();
                    foreach (var doccumentInZaak in zakkennisgeving.leidtTot.Where(x => x.gerelateerde != null))
                    {
                        caseDto.CaseDecisionList.Add(ConvertToCaseDecisionDto(doccumentInZaak.gerelateerde));
                    }
                }
                else
                {
                    logger.Info("No case decisions found in request");
                }

                // Make XML stored as json message
                if ( zakLk.parameters != null && zakLk.parameters.mutatiesoort == Mutatiesoort.T)
                {
                    logger.Info("Assigning xmlData");

                    object response;

                    // A ZAKLK01Request is mapped to ZAKLk01; every other request type, not only
                    // the 02 variant, is mapped to ZAKLk02.
                    if (zakLk is ZAKLK01Request)
                    {
                        response = MapZakRequest<ZAKLk01>(zakLk);
                    }
                    else
                    {
                        response = MapZakRequest<ZAKLk02>(zakLk);
                    }
                    // When the mapping yields null, XmlMessage is left unset rather than holding
                    // an empty serialization.
                    if (response != null)
                    {
                        caseDto.XmlMessage = Serializer.Serialize(response);
                    }

                    logger.Info("Assigning xmlData completed");
                }
                //for BAG object details
                SetBAGObject(zakkennisgeving, caseDto);
                //for BSN and Organization details
                SetInitiatorDetails(zakkennisgeving, caseDto);
            }
            else
            {
                logger.Info("Case object is null");
            }

            #endregion

            logger.Debug("ConvertFrom: End");

            return caseDto;
        }

        /// <summary>
        /// Finds related cases present in the previous state but absent from the new one. It acts
        /// only when the object array has exactly two entries and returns an empty list otherwise.
        /// </summary>
        public List<CaseDto> GetCaseToUnlink(ZAKLKRequest zakLk)
        {
            logger.Debug("Check Cases to Unlink..");

            var relatedCases = new List<CaseDto>();
            if (zakLk.@object != null && zakLk.@object.Count() == 2)
            {
                // The first non-null entry is the old state and the last non-null entry is the new
                // one; if only one entry is non-null, both refer to it and nothing is returned.
                var withoutUpdate = zakLk.@object.First(x => x != null);
                var withUpdate = zakLk.@object.Last(x => x != null);

                var prevRelatedCases = GetRelatedCases(withoutUpdate);
                var newRelatedCases  = GetRelatedCases(withUpdate);

                if (prevRelatedCases.Any())
                {
                    // Compares by UniqueId only, as an ordinal string match. Example: previous {A,
                    // B} and new {B, C} give {A}, and a duplicate A in the previous list would
                    // appear twice.
                    relatedCases = prevRelatedCases.Where(o => !newRelatedCases.Any(n => n.UniqueId == o.UniqueId)).ToList();
                }
            }

            logger.DebugFormat("Total cases to Unlink = '{0}'", relatedCases.Count);
            return relatedCases;
        }

        /// <summary>
        /// Never returns null: a missing heeftBetrekkingOpAndere array yields an empty list. Only
        /// entries with a non-blank identificatie are kept, each becoming a CaseDto holding just
        /// UniqueId, and duplicates are not removed.
        /// </summary>
        public List<CaseDto> GetRelatedCases(ZAKbasis zakkennisgeving)
        { 
            var relatedCases = new List<CaseDto>();
            // Handling of related cases
            if (zakkennisgeving.heeftBetrekkingOpAndere != null)
            {
                logger.DebugFormat("Adding related case information");

                foreach (var relatedCase in zakkennisgeving.heeftBetrekkingOpAndere)
                {
                    if (relatedCase.gerelateerde != null && relatedCase.gerelateerde.identificatie != null && !string.IsNullOrWhiteSpace(relatedCase.gerelateerde.identificatie.Value))
                    {
                        var caseDto = new CaseDto { UniqueId = relatedCase.gerelateerde.identificatie.Value};
                        relatedCases.Add(caseDto);
                        logger.DebugFormat("ralated case Id: {0}", caseDto.UniqueId);
                    }
                }
            }
            return relatedCases;
        }

        /// <summary>
        /// identificatie must be non-null, because both UniqueId and ExternalId are read from it
        /// straight away. All date fields use the MinDateTime fallback, and text fields fall back
        /// to an empty string.
        /// </summary>
        public  CaseDecisionDto ConvertToCaseDecisionDto(BSLbasis caseDecision)
        {
            logger.Debug("ConvertToCaseDecisionDto: Start");

            var caseDecisionDto = new CaseDecisionDto
                                  {
                                      UniqueId = caseDecision.identificatie.Value,
                                      ExternalId = caseDecision.identificatie.Value
                                  };
            logger.DebugFormat("ExternalId = {0}", caseDecisionDto.ExternalId);
            caseDecisionDto.ExternalIdentifierType = "RGBZ";
            // DecisionType holds the decision type's description, not a code.
            caseDecisionDto.DecisionType = caseDecision.bstomschrijving.GetValue(string.Empty);
            logger.DebugFormat("DecisionType Description = {0}", caseDecisionDto.DecisionType);
            caseDecisionDto.DecisionDate = caseDecision.datumBeslissing.GetValue(MinDateTime).ToDate();
            logger.DebugFormat("DecisionDate = {0}", caseDecisionDto.DecisionDate);
            caseDecisionDto.Remarks = caseDecision.toelichting.GetValue(string.Empty);
            logger.DebugFormat("Remarks = {0}", caseDecisionDto.Remarks);
            caseDecisionDto.ValidFrom = caseDecision.ingangsdatumWerking.GetValue(MinDateTime).ToDate();
            logger.DebugFormat("ValidFrom = {0}", caseDecisionDto.ValidFrom);
            caseDecisionDto.Expires = caseDecision.einddatumWerking.GetValue(MinDateTime).ToDate();
            logger.DebugFormat("Expires = {0}", caseDecisionDto.Expires);

            Vervalreden? expiryReason;
            // ExpiryReason is set only when vervalreden has a value, using the enum member's name.
            if (caseDecision.vervalreden.TryGetValue(out expiryReason))
            {
                caseDecisionDto.ExpiryReason = expiryReason.ToString();
                logger.DebugFormat("ExpiryReason = {0}", caseDecisionDto.ExpiryReason);
            }

            caseDecisionDto.PublicationDate = caseDecision.datumPublicatie.GetValue(MinDateTime).ToDate();
            logger.DebugFormat("PublicationDate = {0}", caseDecisionDto.PublicationDate);
            caseDecisionDto.DateSent = caseDecision.datumVerzending.GetValue(MinDateTime).ToDate();
            logger.DebugFormat("DateSent = {0}", caseDecisionDto.DateSent);
            caseDecisionDto.ResponseDate = caseDecision.datumUiterlijkeReactie.GetValue(MinDateTime).ToDate();
            logger.DebugFormat("ResponseDate = {0}", caseDecisionDto.ResponseDate);

            if (caseDecision.isVastgelegdIn != null && caseDecision.isVastgelegdIn.Any(document => document.gerelateerde != null))
            {
                // Same pattern as case documents: a new converter for this decision, entries with
                // null gerelateerde skipped, and DocumentList left unassigned when none qualify.
                caseDecisionDto.DocumentList = new List<DocumentDto>();
                var documentConverter = ConverterFactory.DocumentConverter(configurationSettingManager);
                foreach (var doccumentInBestuur in caseDecision.isVastgelegdIn.Where(document => document.gerelateerde != null))
                {
                    caseDecisionDto.DocumentList.Add(documentConverter.ConvertFrom(doccumentInBestuur.gerelateerde));
                }
            }
            else
            {
                logger.Info("No case document found in request");
            }
            logger.Debug("ConvertToCaseDecisionDto: End");

            return caseDecisionDto;
        }

        /// <summary>
        /// Reports true only for a zaakniveau that parses as an integer above 1. Example: "2" gives
        /// true, while "1", blank or non-numeric text gives false, because a failed TryParse leaves
        /// levelid at 0.
        /// </summary>
        private bool IsSubCase(ZAKbasis zakkennisgeving)
        {
            var IsSubCase = false;
            if (zakkennisgeving.zaakniveau != null)
            {
                int levelid;
                int.TryParse(zakkennisgeving.zaakniveau.Value, out levelid);

                if (levelid > 1)
                {
                    logger.Debug("Its sub case.");
                    IsSubCase = true;
                }
            }

            return IsSubCase;
        }
    }
}
