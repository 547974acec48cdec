/*
 * Answers a case lookup question message. Process builds a name/value filter from the sender
 * application and then from either the requested case identification or the first initiator. It
 * queries the repository with a linked-object depth and passes the returned cases to the response
 * builders. PrepareCaseQueryResponse copies the correlation id and calls PrepareResponseMessage,
 * which turns each case into an answer entry whose detail depends on the query scope.
 * CreateDocumentList adds one document entry per attached file. The converters are created from
 * the factory on first use and then reused, and the database helper can be replaced through its
 * setter before processing starts.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Configuration;
using log4net;
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag;
using DI.StUFZKN.Repository;
using Dorneno.Integrations.StUFZKN.Messages;
using Dorneno.Integrations.StUFZKN.StUFMessageManager;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.StUFZKN.StUFMessageManager.Interfaces;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUFZKN.Common.db;

namespace Dorneno.Integrations.StUFZKN.QuestionHandler
{
    public class CaseQueryRequestProcessor
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(CaseQueryRequestProcessor));
        /// <summary>
        /// Backing fields for the converters; each stays null until its property is first read,
        /// after which the same instance is reused for every later case.
        /// </summary>
        private ICaseConverter caseConverter;
        private IBAGConverter bagConverter;
        private ICustomerConverter customerConverter;
        /// <summary>
        /// Set only by the constructor; used for vendor lookups and handed to the case converter,
        /// the document converter, the repository and the decision processor.
        /// </summary>
        private IConfigurationSettingManager ConfigurationSettingManager;
        private IDBUtility dbUtility;
        /// <summary>
        /// Unlike the BAG and customer converters, the case converter is built from the
        /// configuration manager, so it needs the constructor argument.
        /// </summary>
        private ICaseConverter CaseConverter
        {
            get
            {
                if (caseConverter == null)
                {
                    caseConverter = ConverterFactory.CaseConverter(ConfigurationSettingManager);
                }

                return caseConverter;
            }
        }

        private IBAGConverter BAGConverter
        {
            get
            {
                if (bagConverter == null)
                {
                    bagConverter = ConverterFactory.BAGConverter;
                }

                return bagConverter;
            }
        }

        private ICustomerConverter CustomerConverter
        {
            get
            {
                if (customerConverter == null)
                {
                    customerConverter = ConverterFactory.CustomerConverter;
                }

                return customerConverter;
            }
        }

        /// <summary>
        /// Returns the injected helper if one was set, otherwise creates one over the SQL factory
        /// instance on first read and keeps it; it is only used to look up status timestamps.
        /// </summary>
        public Dorneno.Integrations.StUFZKN.Common.db.IDBUtility DbUtility
        {
            get
            {
                return this.dbUtility ?? (this.dbUtility = new Dorneno.Integrations.StUFZKN.Common.db.DBUtility(Dorneno.Integrations.StUFZKN.Common.db.SQLDBFactory.GetInstance()));
            }

            set
            {
                this.dbUtility = value;
            }
        }

        public CaseQueryRequestProcessor(IConfigurationSettingManager configurationSettingManager)
        {
            this.ConfigurationSettingManager = configurationSettingManager;
        }

        /// <summary>
        /// The case identification takes precedence over the initiator: if the request names a
        /// case, initiator data is ignored. If neither is present, the filter holds only
        /// ApplicationCode (and SenderType when a vendor is configured) and the linked depth stays
        /// None.
        /// </summary>
        public ZAKLA01Response Process(ZAKLV01Request request)
        {
            logger.Debug("Create CaseQueryRequest: Starts");
            FilterDto filterDto = new FilterDto();
            LinkedObjectEnum linkedObjectTypeEnum = LinkedObjectEnum.None;
            filterDto.Filters = new NameValueCollection();
            // ApplicationCode is added in every case; the sender application is read without a
            // null check, so the request must carry stuurgegevens with a zender.
            filterDto.Filters.Add("ApplicationCode", request.stuurgegevens.zender.applicatie);
            logger.DebugFormat("Getting system info by application code {0}", request.stuurgegevens.zender.applicatie);
            Vendor system = ConfigurationSettingManager.GetVendorByApplication(request.stuurgegevens.zender.applicatie);
            if (system != null)
            {
                // SenderType is added only when a vendor is configured for the sending
                // application.
                filterDto.Filters.Add("SenderType", system.OrganizationType.ToString());
            }

            logger.Debug("Creating filters for search.");
            //// in equals case, filter CaseNumber/bsnnumber/visnumber/chamberofcommercenumber
            if (request.gelijk != null && request.gelijk.identificatie != null
                && !string.IsNullOrWhiteSpace(request.gelijk.identificatie.Value))
            {
                logger.Debug("Setting up Case filter");
                string caseNumber = request.gelijk.identificatie.Value;
                // The case number is written to the message log before the query, so the log
                // carries it even when no case is found.
                StUFZKNMessageLogger.UpdateMessageLogDetails(request.CorrelationId, null, caseNumber);
                filterDto.Filters.Add("CaseNumber", caseNumber);
                // For a case number search, queryLinkedTo asks for root linked objects, and any
                // other scope asks for all of them.
                if (request.objScope.scope == OEHMDWVRAbasisScope.queryLinkedTo)
                {
                    linkedObjectTypeEnum = LinkedObjectEnum.Root;
                }
                else
                {
                    linkedObjectTypeEnum = LinkedObjectEnum.All;
                }
            }
            else if ((request.gelijk != null) && (request.gelijk.heeftAlsInitiator != null) && (request.gelijk.heeftAlsInitiator.Length != 0))
            {
                ////Find customers and policy holders
                if ((request.gelijk.heeftAlsInitiator[0].gerelateerde != null) && (request.gelijk.heeftAlsInitiator[0].gerelateerde.Items != null))
                {
                    // Only the first initiator and the first item of its related party are
                    // examined; further initiators or items add no filter.
                    BTRbasis btrBasis = request.gelijk.heeftAlsInitiator[0].gerelateerde;
                    // The runtime type of the first item chooses the filter: natural person gives
                    // BSNNumber, non-natural person gives SofiNumber, establishment gives
                    // ChamberOfCommerceSubNumber, a bare identification is split by prefix, then
                    // employee and organisational unit follow. An item of any other type adds no
                    // filter.
                    NPSNININGbasis NPSNININGBasis = btrBasis.Items[0] as NPSNININGbasis;
                    if ((NPSNININGBasis != null) && (NPSNININGBasis != null))
                    {
                        // The direct cast requires the person's first item to be a BSNe; any other
                        // type throws InvalidCastException.
                        BSNe bsn = (BSNe)NPSNININGBasis.Items[0];
                        filterDto.Filters.Add("BSNNumber", bsn.Value);
                        logger.DebugFormat("Setting filter, Name='{0}' Value='{1}'", "BSNNumber", bsn.Value);
                    }
                    else
                    {
                        NNPINNbasis NPSBasis = btrBasis.Items[0] as NNPINNbasis;
                        if ((NPSBasis != null) && (NPSBasis != null))
                        {
                            BSNe sofi = (BSNe)NPSBasis.Items[0];
                            filterDto.Filters.Add("SofiNumber", sofi.Value);
                            logger.DebugFormat("Setting filter, Name='{0}' Value='{1}'", "SofiNumber", sofi.Value);
                        }
                        else
                        {
                            VESbasis vesIdentification = btrBasis.Items[0] as VESbasis;
                            if ((vesIdentification != null) && (vesIdentification != null))
                            {
                                // Leading zeros are removed before filtering, so "000012345678"
                                // becomes "12345678"; a value made only of zeros becomes an empty
                                // string.
                                string vesGsw = vesIdentification.vestigingsNummer.Value.TrimStart('0');
                                filterDto.Filters.Add("ChamberOfCommerceSubNumber", vesGsw);
                                logger.DebugFormat("Setting filter, Name='{0}' Value='{1}'", "ChamberOfCommerceSubNumber", vesGsw);
                            }
                            else
                            {
                                Identificatiee id = btrBasis.Items[0] as Identificatiee;
                                if ((id != null) && (!string.IsNullOrEmpty(id.Value)))
                                {
                                    logger.DebugFormat("Identificatie Value: {0}", id.Value);
                                    // Values of three characters or fewer add no filter; for
                                    // longer ones the first two characters decide, and any prefix
                                    // other than the two handled here adds no filter.
                                    if (id.Value.Length > 3)
                                    {
                                        string idPre = id.Value.Substring(0, 2);
                                        if (idPre == "11")
                                        {
                                            // The prefix is dropped, so "11123456789" filters on
                                            // "123456789".
                                            filterDto.Filters.Add("BSNNumber|StUFZKNCitizen", id.Value.Substring(2));
                                            logger.DebugFormat("Setting filter, Name='{0}' Value='{1}'", "BSNNumber|StUFZKNCitizen", id.Value.Substring(2));
                                        }
                                        else if (idPre == "31")
                                        {
                                            // The prefix is dropped and leading zeros are trimmed,
                                            // so "3100001234" gives "00001234" and then "1234".
                                            string gsw = id.Value.Substring(2).TrimStart('0');
                                            filterDto.Filters.Add("ChamberOfCommerceSubNumber", gsw);
                                            logger.DebugFormat("Setting filter, Name='{0}' Value='{1}'", "ChamberOfCommerceSubNumber", gsw);
                                        }
                                    }
                                }
                                else
                                {
                                    // Reached when the item is not an identification or its value
                                    // is empty; an identification with an empty value fails both
                                    // casts below and adds nothing.
                                    MDWbasis employeeId = btrBasis.Items[0] as MDWbasis;
                                    if (employeeId != null)
                                    {
                                        if (!string.IsNullOrEmpty(employeeId?.identificatie?.Value))
                                        {
                                            filterDto.Filters.Add("EmployeeIdentificatie", employeeId.identificatie.Value);
                                            logger.DebugFormat("Setting filter, Name='{0}' Value='{1}'", "EmployeeIdentificatie", employeeId.identificatie.Value);
                                        }
                                    }
                                    else
                                    {
                                        OEHbasis organisationalUnit = btrBasis.Items[0] as OEHbasis;
                                        if (organisationalUnit != null)
                                        {
                                            if (!string.IsNullOrEmpty(organisationalUnit?.identificatie?.Value))
                                            {
                                                filterDto.Filters.Add("OrganisationalUnitIdentificatie", organisationalUnit.identificatie.Value);
                                                logger.DebugFormat("Setting filter, Name='{0}' Value='{1}'", "OrganisationalUnitIdentificatie", organisationalUnit.identificatie.Value);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if ((request.gelijk.heeftAlsInitiator[0].extraElementen != null) && (request.gelijk.heeftAlsInitiator[0].extraElementen.Any()))
                {
                    ////Find Organization
                    var kvknummerExtraElement = request.gelijk.heeftAlsInitiator[0].extraElementen.Where(e => (e != null)).FirstOrDefault((ExtraElementenExtraElement e) => e.naam.Equals("kvkNummer"));
                    // Reached only when the initiator has no related party or no items; the first
                    // non-null extra element named exactly "kvkNummer" (case-sensitive) supplies
                    // the trade registration number, and without one no filter is added.
                    if (kvknummerExtraElement != null)
                    {
                        filterDto.Filters.Add("TradeRegistrationNumber", kvknummerExtraElement.Value);
                        logger.DebugFormat("Setting filter, Name='{0}' Value='{1}'", "TradeRegistrationNumber", kvknummerExtraElement.Value);
                    }
                }

                // For initiator searches the depth sits one step lower than for case numbers:
                // queryLinkedTo gives no linked objects, and any other scope gives root ones.
                if (request.objScope.scope == OEHMDWVRAbasisScope.queryLinkedTo)
                {
                    linkedObjectTypeEnum = LinkedObjectEnum.None;
                }
                else
                {
                    linkedObjectTypeEnum = LinkedObjectEnum.Root;
                }
            }

            // A new repository is created for every request; the filter and depth decide what it
            // returns.
            ConnectRepository connectRepository = new ConnectRepository(ConfigurationSettingManager);
            var resultObject = connectRepository.CaseQueryRequest(filterDto, linkedObjectTypeEnum);
            // A null result leaves requestedCase null, skips the log update and gives an answer
            // with zero occurrences.
            var requestedCase = resultObject != null ? resultObject.FirstOrDefault() : null;
            if (requestedCase != null)
            {
                // Only the first returned case is logged, even when several cases match.
                StUFZKNMessageLogger.UpdateMessageLogDetails(request.CorrelationId, requestedCase.Number, requestedCase.ExternalId);
            }

            logger.Debug("Create CaseQueryRequest: Ends");
            return this.PrepareCaseQueryResponse(request, resultObject);
        }

        /// <summary>
        /// Wraps the answer message in the response and copies the correlation id so the caller can
        /// pair the answer with its question.
        /// </summary>
        private ZAKLA01Response PrepareCaseQueryResponse(ZAKLV01Request zaklv01Request, List<CaseDto> cases)
        {
            logger.Debug("PrepareCaseQueryResponse: Starts");
            logger.DebugFormat("Message CorrelationID {0}", zaklv01Request.CorrelationId);
            ZAKLA01Response response = new ZAKLA01Response();
            response.CorrelationId = zaklv01Request.CorrelationId;
            if (zaklv01Request != null)
            {
                string application = zaklv01Request.stuurgegevens.zender.applicatie;
                response.Zakla01 = this.PrepareResponseMessage(cases, application, zaklv01Request.queryScope);
            }

            logger.Debug("PrepareCaseQueryResponse: Ends");
            return response;
        }

        /// <summary>
        /// The defaults (follow-up indicator false, zero occurrences, no antwoord array) stand as
        /// the answer when the case list is null or empty.
        /// </summary>
        private zakLa01 PrepareResponseMessage(List<CaseDto> Cases, string application, QueryScope queryScope)
        {
            logger.Debug("PrepareResponseMessage(CaseQueryResponse): Start");
            zakLa01 zakLa01Response = new zakLa01();
            zakLa01Response.stuurgegevens = new ZAKStuurgegevensLa01();
            zakLa01Response.stuurgegevens.entiteittype = "ZAK";
            zakLa01Response.stuurgegevens.berichtcode = Dorneno.Integrations.StUF.Berichtcode.La01;
            zakLa01Response.parameters = new ParametersAntwoordSynchroon();
            zakLa01Response.parameters.indicatorVervolgvraagSpecified = true;
            zakLa01Response.parameters.indicatorVervolgvraag = false;
            zakLa01Response.parameters.aantalVoorkomens = "0";
            if (Cases != null && Cases.Any())
            {
                int i = 0;
                // The vendor is looked up again by application; its UseMarkAsCaseId setting is
                // passed to every case conversion below.
                Vendor vendor = ConfigurationSettingManager.GetVendorByApplication(application);
                if (vendor != null && vendor.OrganizationType == OrganizationType.ContentRegistry)
                {
                    // For a content registry vendor only the first case's documents are reduced;
                    // documents of later cases are all kept.
                    if (Cases[0].DocumentList != null && Cases[0].DocumentList.Any())
                    {
                        // A document stays only if IsPublished has a value of true and IsProcessed
                        // is set; a document whose IsPublished is null is dropped.
                        Cases[0].DocumentList = Cases[0].DocumentList.FindAll(x => (x.IsPublished.HasValue && x.IsPublished.Value) && x.IsProcessed);
                    }
                }

                int casesCount = Cases.Count;
                logger.DebugFormat("Case count: {0}", casesCount);
                if (Cases[0].DocumentList != null && Cases[0].DocumentList.Count > 0)
                {
                    logger.DebugFormat("Document count: {0}", Cases[0].DocumentList.Count);
                }

                // The array is sized to the case count and i advances once per loop, so each case
                // fills exactly one slot in list order.
                zakLa01Response.antwoord = new ZAKantwoord[casesCount];
                zakLa01Response.parameters.aantalVoorkomens = casesCount.ToString();
                foreach (var caseDto in Cases)
                {
                    logger.DebugFormat("Creating LA message for case {0}", caseDto.Number);
                    if (caseDto.CaseType == null)
                    {
                        logger.Debug("Case type is null");
                    }

                    // A blank entry is placed first; in the All scope it is replaced by the fully
                    // converted entry, otherwise SetBasicCase fills it in place.
                    zakLa01Response.antwoord[i] = new ZAKantwoord();
                    ////For Messages like ZAKLV04, ZAKLV10, ZAKLV13 we have to add additional details such as kenmerk, result, cases, subcases, relatedcases,
                    ////Customers, laststatus etc
                    if (queryScope == QueryScope.All)
                    {
                        // The All scope builds the full case and then adds kenmerk, result, sub
                        // cases, related cases, BAG objects, the main case for a sub case,
                        // handler, responsible person, customers and decisions.
                        ZAKantwoord zakanwoord = CaseConverter.ConvertToStUFCase<ZAKantwoord>(caseDto, vendor.UseMarkAsCaseId);
                        CaseConverter.SetKenmerk(zakanwoord, caseDto);
                        CaseConverter.SetResult(zakanwoord, caseDto);
                        // Sub cases are added only when the case is flagged as having them and the
                        // list has items; the flag is checked first.
                        if (caseDto.HasSubCase && caseDto.SubCases.Any())
                        {
                            CaseConverter.SetSubCase(caseDto.SubCases, zakanwoord, null, vendor.UseMarkAsCaseId);
                        }

                        if (caseDto.RelatedCases != null && caseDto.RelatedCases.Any())
                        {
                            CaseConverter.SetRelatedCase(caseDto.RelatedCases, zakanwoord, null, vendor.UseMarkAsCaseId);
                        }

                        BAGConverter.SetBAGObject<BaseStUF>(caseDto, zakanwoord);

                        if (caseDto.IsSubCase)
                        {
                            CaseConverter.SetMainCase(zakanwoord, caseDto, vendor.UseMarkAsCaseId);
                        }

                        CaseConverter.SetCaseHandler<BaseStUF>(zakanwoord, caseDto, null);
                        CaseConverter.SetCaseResponsiblePerson<BaseStUF>(zakanwoord, caseDto, null);
                        CustomerConverter.SetCustomers(zakanwoord, caseDto, null, false);
                        zakLa01Response.antwoord[i] = zakanwoord;
                        // Decisions are converted by a separate processor and stored in leidtTot
                        // of the entry just placed in the array.
                        var caseDecisionQueryRequestProcessor = new CaseDecisionQueryRequestProcessor(ConfigurationSettingManager);
                        zakLa01Response.antwoord[i].leidtTot = caseDecisionQueryRequestProcessor.ToStUFEntities<ZAKantwoord>(caseDto.CaseDecisionList, vendor);
                    }
                    else
                    {
                        CaseConverter.SetBasicCase(zakLa01Response.antwoord[i], caseDto, vendor.UseMarkAsCaseId);
                    }

                    // The case type is set in every scope when present; a missing type is only
                    // logged.
                    if (caseDto.CaseType != null)
                    {
                        CaseConverter.SetCaseType(zakLa01Response.antwoord[i], caseDto);
                    }

                    // Status is added for the All and LastStatus scopes only, and only when the
                    // case has one; its timestamp is read from the database by the case's external
                    // id.
                    if (queryScope == QueryScope.All || queryScope == QueryScope.LastStatus)
                    {
                        if (caseDto.Status != null)
                        {
                            string statusTimeStamp = CommonUtility.GetStatusTimeStamp(caseDto.ExternalId, DbUtility);
                            CaseConverter.SetStatus(zakLa01Response.antwoord[i], caseDto, null, false, statusTimeStamp);
                            // After SetStatus, the first status entry is flagged as the last
                            // status with Indicatie.W; heeft must be non-null at this point.
                            if (zakLa01Response.antwoord[i].heeft.Any())
                            {
                                zakLa01Response.antwoord[i].heeft[0].indicatieLaatsteStatus = new Indicatiee();
                                zakLa01Response.antwoord[i].heeft[0].indicatieLaatsteStatus.ValueSpecified = true;
                                zakLa01Response.antwoord[i].heeft[0].indicatieLaatsteStatus.Value = Indicatie.W;
                                logger.DebugFormat("indicatieLaatsteStatus ={0}", zakLa01Response.antwoord[i].heeft[0].indicatieLaatsteStatus.Value);
                            }
                        }
                    }

                    // Documents are attached for the All and Documents scopes only, so a basic or
                    // last-status answer carries no document list.
                    if (queryScope == QueryScope.All || queryScope == QueryScope.Documents)
                    {
                        CreateDocumentList(caseDto, zakLa01Response.antwoord[i]);
                    }

                    i++;
                }
            }

            logger.Debug("PrepareResponseMessage(CaseQueryResponse): End");
            return zakLa01Response;
        }

        /// <summary>
        /// Produces one entry per file rather than per document, so a document with two files
        /// yields two entries and one without files yields none. A null document list gives an
        /// empty array, so heeftRelevant is always set after this call.
        /// </summary>
        private void CreateDocumentList(CaseDto caseDto, ZAKantwoord caseObject)
        {
            logger.Debug("CreateDocumentList: Starts");
            List<ZAKEDCbasis> docObjsList = new List<ZAKEDCbasis>();
            if (caseDto.DocumentList != null)
            {
                // One document converter is created per case and reused for all of that case's
                // files.
                DocumentConverter documentConverter = ConverterFactory.DocumentConverter(ConfigurationSettingManager);
                foreach (var document in caseDto.DocumentList)
                {
                    if (document.FileList != null && document.FileList.Count > 0)
                    {
                        foreach (var file in document.FileList)
                        {
                            ZAKEDCbasis zakedcBasis = new ZAKEDCbasis();
                            zakedcBasis.gerelateerde = documentConverter.ConvertTo<EDCbasis>(document, file);
                            if (document.DocumentDate.HasValue)
                            {
                                // The registration date is set only when the document has a date,
                                // converted with the ToDecimal extension; otherwise it is left
                                // unset.
                                zakedcBasis.registratiedatum = new Datume { Value = document.DocumentDate.ToDecimal() };
                                logger.DebugFormat("registratiedatum is {0}", zakedcBasis.registratiedatum.Value);
                            }

                            logger.DebugFormat("Adding document {0}", zakedcBasis.gerelateerde.identificatie.Value);
                            docObjsList.Add(zakedcBasis);
                        }
                    }
                }
            }

            // Any existing heeftRelevant value on the entry is replaced by the entries collected
            // here.
            caseObject.heeftRelevant = docObjsList.ToArray();
            logger.Debug("CreateDocumentList: Ends");
        }
    }
}
