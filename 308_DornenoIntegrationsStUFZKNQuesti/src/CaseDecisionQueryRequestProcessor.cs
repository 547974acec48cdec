/*
 * Answers two synchronous StUF questions about decisions: BSLLV01 looks one decision up by its
 * identifier, and ZAKLV01 lists the decisions of a case by case number. Each Process overload puts
 * the request's gelijk identifier into a NameValueCollection filter. GetCaseDecisions then adds
 * the sender's organization type and application code and queries ConnectRepository. The list it
 * returns is shaped into the La01 reply: the correlation id is copied, the parameters say there is
 * no follow-up question, and the occurrence count is set. ToStUFEntity maps one CaseDecisionDto
 * for both replies; only the by-id reply adds the linked case. The only shared state is the
 * configuration manager given to the constructor.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Integrations.StUFZKN.Messages;
using DI.StUFZKN.Repository;

namespace Dorneno.Integrations.StUFZKN.QuestionHandler
{
    public class CaseDecisionQueryRequestProcessor
    {
        private readonly ILog logger = LogManager.GetLogger(typeof(CaseDecisionQueryRequestProcessor));
        /// <summary>
        /// Assigned only in the constructor. It is used for vendor lookups and is also handed to
        /// each ConnectRepository created per query.
        /// </summary>
        private IConfigurationSettingManager ConfigurationSettingManager;

        public CaseDecisionQueryRequestProcessor(IConfigurationSettingManager configurationSettingManager)
        {
            ConfigurationSettingManager = configurationSettingManager;
        }

        /// <summary>
        /// A decision key is added only for a non-blank identifier. Otherwise the repository gets
        /// only the sender entries that GetCaseDecisions adds.
        /// </summary>
        public BSLLA01Response Process(BSLLV01Request ZAKBSLLV01Request)
        {
            logger.Debug("Creating filter for decision search by decision Id...");
            FilterDto filter = new FilterDto();
            filter.Filters = new System.Collections.Specialized.NameValueCollection();

            if (ZAKBSLLV01Request.gelijk != null && ZAKBSLLV01Request.gelijk.identificatie != null && !string.IsNullOrWhiteSpace(ZAKBSLLV01Request.gelijk.identificatie.Value))
            {
                filter.Filters.Add("DECISIONEXTERNALID", ZAKBSLLV01Request.gelijk.identificatie.Value);
                logger.DebugFormat("Setting filter, Name='{0}' Value='{1}'", "DECISIONEXTERNALID", ZAKBSLLV01Request.gelijk.identificatie.Value);
            }
            

            // stuurgegevens.zender is dereferenced without a null check, so a request without
            // sender data throws a NullReferenceException here before any query runs.
            var casedecisions = GetCaseDecisions(ZAKBSLLV01Request.stuurgegevens.zender.applicatie, filter);

            // Overload resolution on the request type picks the BSL reply builder, which returns
            // at most one decision.
            return PrepareCaseDecisionQueryResponse(ZAKBSLLV01Request, casedecisions);
        }

        public ZAKLA01Response Process(ZAKLV01Request ZAKLV01Request)
        {
            logger.Debug("Creating filter for decision search by case number...");
            FilterDto filter = new FilterDto();
            filter.Filters = new System.Collections.Specialized.NameValueCollection();

            // The case number filter is added only when an identifier is present; the answer
            // builder below reads this identifier again, and leaves it empty when absent.
            if (ZAKLV01Request.gelijk != null && ZAKLV01Request.gelijk.identificatie != null && !string.IsNullOrWhiteSpace(ZAKLV01Request.gelijk.identificatie.Value))
            {
                // The key is a plain string read by the repository, so its exact spelling forms
                // part of the query contract.
                filter.Filters.Add("CaseNumber", ZAKLV01Request.gelijk.identificatie.Value);
                logger.DebugFormat("Setting filter, Name='{0}' Value='{1}'", "CaseNumber", ZAKLV01Request.gelijk.identificatie.Value);
            }
           

            // Same sender precondition as the decision lookup: a missing zender throws before the
            // repository is reached.
            var casedecisions = GetCaseDecisions(ZAKLV01Request.stuurgegevens.zender.applicatie, filter);

            return PrepareCaseDecisionQueryResponse(ZAKLV01Request, casedecisions);
        }

        /// <summary>
        /// Adds to the caller's filter in place. NameValueCollection.Add appends rather than
        /// replaces, so passing the same filter twice would make each key hold two comma-joined
        /// values.
        /// </summary>
        private List<CaseDecisionDto> GetCaseDecisions(string application, FilterDto filter)
        {
            logger.DebugFormat("Getting system info by application code {0}", application);
            Vendor system = ConfigurationSettingManager.GetVendorByApplication(application);

            // An application with no configured vendor gets no SenderType entry, but the query
            // still runs with ApplicationCode alone.
            if (system != null)
            {
                // Convert.ToString turns OrganizationType into its text form, because the
                // collection holds only strings.
                filter.Filters.Add("SenderType", Convert.ToString(system.OrganizationType));
            }
            filter.Filters.Add("ApplicationCode", application);

            // A new repository is built for every query, from the same configuration manager.
            ConnectRepository repository = new ConnectRepository(ConfigurationSettingManager);
            return repository.CaseDecisionQueryRequest(filter);
        }

        private ZAKLA01Response PrepareCaseDecisionQueryResponse(ZAKLV01Request zaklv01Request, List<CaseDecisionDto> decisions)
        {
            logger.Debug("PrepareCaseDecisionQueryResponse(zaklv01Request): Starts");
            logger.DebugFormat("Message CorrelationID {0}", zaklv01Request.CorrelationId);

            ZAKLA01Response response = new ZAKLA01Response();
            // Copying the correlation id lets the requester pair this reply with its question.
            response.CorrelationId = zaklv01Request.CorrelationId;

            response.Zakla01 = PrepareCaseDecisionResponseMessage(zaklv01Request, decisions);
            logger.Debug("PrepareCaseDecisionQueryResponse(zaklv01Request): Ends");
            return response;
        }

        /// <summary>
        /// Starts from an empty answer with count "0". An empty or null decision list therefore
        /// still yields a valid La01 with no antwoord element.
        /// </summary>
        private zakLa01 PrepareCaseDecisionResponseMessage(ZAKLV01Request zaklv01Request, List<CaseDecisionDto> decisions)
        {
            logger.Debug("PrepareCaseDeciosnResponseMessage(zaklv01Request): Start");
            zakLa01 ZAKLA01 = new zakLa01();
            ZAKLA01.stuurgegevens = new ZAKStuurgegevensLa01();
            ZAKLA01.stuurgegevens.berichtcode = Dorneno.Integrations.StUF.Berichtcode.La01;
            ZAKLA01.stuurgegevens.entiteittype = "ZAK";
            ZAKLA01.parameters = new Dorneno.Integrations.StUF.ZKN.v0310.ParametersAntwoordSynchroon();
            // With XmlSerializer, a false bool is written only when its Specified flag is true, so
            // this keeps indicatorVervolgvraag=false in the output.
            ZAKLA01.parameters.indicatorVervolgvraagSpecified = true;
            ZAKLA01.parameters.indicatorVervolgvraag = false;
            ZAKLA01.parameters.aantalVoorkomens = "0";
            var application = zaklv01Request.stuurgegevens.zender.applicatie;
            // This looks up the same application again. The vendor passes into ToStUFEntities,
            // where decisions are mapped without linked entities.
            Vendor system = ConfigurationSettingManager.GetVendorByApplication(application);

            // All decisions go under a single ZAK answer element rather than one element per
            // decision.
            if (decisions != null && decisions.Count > 0)
            {
                ZAKLA01.antwoord = new Dorneno.Integrations.StUF.ZKN.v0310.ZAKantwoord[1];
                ZAKLA01.antwoord[0] = new Dorneno.Integrations.StUF.ZKN.v0310.ZAKantwoord();
                ZAKLA01.antwoord[0].entiteittype = "ZAK";
                ZAKLA01.antwoord[0].identificatie = new Dorneno.Integrations.StUF.ZKN.v0310.ZaakIdentificatiee();
                // Echoes the requested case number rather than a value from the decisions, and
                // leaves it empty if the request carried no identifier while decisions were still found.
                ZAKLA01.antwoord[0].identificatie.Value = (zaklv01Request.gelijk != null && zaklv01Request.gelijk.identificatie != null) ? zaklv01Request.gelijk.identificatie.Value : null;
                // The count is the number of decisions found. For example, three decisions give
                // "3" and one ZAK answer with three leidtTot entries.
                ZAKLA01.parameters.aantalVoorkomens = decisions.Count.ToString();
                // The identification set above is the requested case; the entries here come from
                // the repository results in their returned order.
                ZAKLA01.antwoord[0].leidtTot = ToStUFEntities<Dorneno.Integrations.StUF.ZKN.v0310.ZAKantwoord>(decisions, system);
            }
            logger.Debug("PrepareCaseDeciosnResponseMessage(zaklv01Request): End");

            return ZAKLA01;
        }

        private BSLLA01Response PrepareCaseDecisionQueryResponse(BSLLV01Request bslLV01Request, List<CaseDecisionDto> decisions)
        {
            logger.Debug("PrepareCaseDecisionQueryResponse(BSLLV01Request): Starts");
            logger.DebugFormat("Message CorrelationID {0}", bslLV01Request.CorrelationId);

            BSLLA01Response response = new BSLLA01Response();
            // As in the case reply, the correlation id is carried over unchanged.
            response.CorrelationId = bslLV01Request.CorrelationId;

            response.bslLa01 = PrepareCaseDecisionResponseMessage(bslLV01Request, decisions);
            logger.Debug("PrepareCaseDecisionQueryResponse(BSLLV01Request): Ends");
            return response;
        }

        /// <summary>
        /// Sets the same default parameters as the case reply, but the entity type is BSL and the
        /// answer holds a single object rather than an array.
        /// </summary>
        private Dorneno.Integrations.StUF.ZDS.v0120.GeefBesluitdetailsBSLLa01 PrepareCaseDecisionResponseMessage(BSLLV01Request bslLV01Request, List<CaseDecisionDto> decisions)
        {
            logger.Debug("PrepareCaseDecisionResponseMessage:(BSLLV01Request) :Start");

            Dorneno.Integrations.StUF.ZDS.v0120.GeefBesluitdetailsBSLLa01 bslLa01 = new Dorneno.Integrations.StUF.ZDS.v0120.GeefBesluitdetailsBSLLa01();

            bslLa01.stuurgegevens = new Dorneno.Integrations.StUF.ZDS.v0120.BSLStuurgegevensLa01();
            bslLa01.stuurgegevens.berichtcode = Dorneno.Integrations.StUF.Berichtcode.La01;
            bslLa01.stuurgegevens.entiteittype = "BSL";

            bslLa01.parameters = new Dorneno.Integrations.StUF.ZKN.v0310.ParametersAntwoordSynchroon();
            bslLa01.parameters.indicatorVervolgvraagSpecified = true;
            bslLa01.parameters.indicatorVervolgvraag = false;
            bslLa01.parameters.aantalVoorkomens = "0";

            // Only the first decision is used and the count is fixed at "1". If the repository
            // returns two decisions, the reply holds the first and says "1".
            if (decisions != null && decisions.Any())
            {
                CaseDecisionDto decision = decisions.FirstOrDefault();

                bslLa01.antwoord = new Dorneno.Integrations.StUF.ZDS.v0120.GeefBesluitdetailsBSLLa01Antwoord();
                
                var application = bslLV01Request.stuurgegevens.zender.applicatie;
                // Here the vendor is read when the decision has a linked case; with no configured
                // vendor the case ExternalId is used.
                Vendor system = ConfigurationSettingManager.GetVendorByApplication(application);

                // Passing true asks the mapper for the isUitkomstVan link. It is filled only when
                // the decision has a LinkedCase, which is the only place the vendor changes the
                // output.
                bslLa01.antwoord.@object = ToStUFEntity<Dorneno.Integrations.StUF.ZDS.v0120.GeefBesluitdetailsBSLantwoord>(decision, system, true);
                bslLa01.parameters.aantalVoorkomens = "1";
            }

            logger.Debug("PrepareCaseDecisionResponseMessage:(BSLLV01Request) :End");
            return bslLa01;
        }

        /// <summary>
        /// Wraps each decision in a ZAKBSLbasis whose gerelateerde is a BSLbasis mapped without
        /// linked entities. A null list gives an empty array, and the input order is kept.
        /// </summary>
        public Dorneno.Integrations.StUF.ZKN.v0310.ZAKBSLbasis[] ToStUFEntities<T>(List<CaseDecisionDto> decisions, Vendor system)
        where T : Dorneno.Integrations.StUF.ZKN.v0310.ZAKantwoord, new()
        {
            logger.Debug("SetDecisions: Starts");
            List<Dorneno.Integrations.StUF.ZKN.v0310.ZAKBSLbasis> list = new List<Dorneno.Integrations.StUF.ZKN.v0310.ZAKBSLbasis>();
            if (decisions != null)
            {
                logger.DebugFormat("Mapping {0} decision.", decisions.Count);
                foreach (CaseDecisionDto item in decisions)
                {
                    var caseDecision = new Dorneno.Integrations.StUF.ZKN.v0310.ZAKBSLbasis();
                    caseDecision.gerelateerde = ToStUFEntity<Dorneno.Integrations.StUF.ZKN.v0310.BSLbasis>(item, system, false);
                    list.Add(caseDecision);
                }
            }
            logger.Debug("SetDecisions: Ends");
            return list.ToArray();
        }

        /// <summary>
        /// Sets each optional StUF field only when the source value is present, so missing values
        /// stay null and are left out. The identification and validity period are always set.
        /// </summary>
        private T ToStUFEntity<T>(CaseDecisionDto decision, Vendor system, bool addLinkedEntities = false) where T
    : Dorneno.Integrations.StUF.ZKN.v0310.BSLbasis, new()
        {
            logger.DebugFormat("Started mapping decision with ExternalId: '{0}' and UniqueId: '{1}'", decision.ExternalId, decision.UniqueId);
            var StUFDecision = new T();

            // Always created, even when ExternalId is null, so the element exists but may have no
            // value.
            StUFDecision.identificatie = new Dorneno.Integrations.StUF.ZKN.v0310.DocumentIdentificatiee() { Value = decision.ExternalId };
            logger.DebugFormat("identificatie is {0}", StUFDecision.identificatie.Value);

            // IsNullOrEmpty lets whitespace-only text through, so such a type is copied as is.
            if (!string.IsNullOrEmpty(decision.DecisionType))
            {
                StUFDecision.bstomschrijving = new Dorneno.Integrations.StUF.ZKN.v0310.Omschrijvinge() { Value = decision.DecisionType };
                logger.DebugFormat("bstomschrijving is {0}", StUFDecision.bstomschrijving.Value);
            }

            // The ToDecimal extension converts the date into the numeric value that Datume holds.
            // The other dates below are converted the same way.
            if (decision.DecisionDate != null)
            {
                StUFDecision.datumBeslissing = new Dorneno.Integrations.StUF.ZKN.v0310.Datume()
                {
                    Value = decision.DecisionDate.ToDecimal()
                };
                logger.DebugFormat("datumBeslissing is {0}", StUFDecision.datumBeslissing.Value);
            }

            if (!string.IsNullOrEmpty(decision.Remarks))
            {
                StUFDecision.toelichting = new Dorneno.Integrations.StUF.ZKN.v0310.Toelichtinge() { Value = decision.Remarks };
                logger.DebugFormat("toelichting is {0}", StUFDecision.toelichting.Value);
            }

            if (decision.ValidFrom != null)
            {
                StUFDecision.ingangsdatumWerking = new Dorneno.Integrations.StUF.ZKN.v0310.Datume()
                {
                    Value = decision.ValidFrom.ToDecimal()
                };
                logger.DebugFormat("ingangsdatumWerking is {0}", StUFDecision.ingangsdatumWerking.Value);
            }

            if (decision.Expires != null)
            {
                StUFDecision.einddatumWerking = new Dorneno.Integrations.StUF.ZKN.v0310.Datume()
                {
                    Value = decision.Expires.ToDecimal()
                };
                logger.DebugFormat("einddatumWerking is {0}", StUFDecision.einddatumWerking.Value);
            }

            Dorneno.Integrations.StUF.ZKN.v0310.Vervalreden vervalreden;
            // Parses case-insensitively; null or unmatched text leaves vervalreden unset instead
            // of failing. Enum.TryParse also accepts numeric text, such as "7", even when no
            // member has that value.
            if (Enum.TryParse(decision.ExpiryReason, true, out vervalreden))
            {
                StUFDecision.vervalreden = new Dorneno.Integrations.StUF.ZKN.v0310.Vervalredene { Value = vervalreden };
                logger.DebugFormat("vervalreden is {0}", StUFDecision.vervalreden.Value);
            }

            if (decision.PublicationDate != null)
            {
                StUFDecision.datumPublicatie = new Dorneno.Integrations.StUF.ZKN.v0310.Datume()
                {
                    Value = decision.PublicationDate.ToDecimal()
                };
                logger.DebugFormat("datumPublicatie is {0}", StUFDecision.datumPublicatie.Value);
            }

            if (decision.DateSent != null)
            {
                StUFDecision.datumVerzending = new Dorneno.Integrations.StUF.ZKN.v0310.Datume()
                {
                    Value = decision.DateSent.ToDecimal()
                };
                logger.DebugFormat("datumVerzending is {0}", StUFDecision.datumVerzending.Value);
            }

            if (decision.ResponseDate != null)
            {
                StUFDecision.datumUiterlijkeReactie = new Dorneno.Integrations.StUF.ZKN.v0310.Datume()
                {
                    Value = decision.ResponseDate.ToDecimal()
                };
                logger.DebugFormat("datumUiterlijkeReactie is {0}", StUFDecision.datumUiterlijkeReactie.Value);
            }

            if (decision.DateCreated != null)
            {
                // Tijdstipe holds text, so the decimal is turned into a string; Convert.ToString
                // uses the thread's current culture.
                StUFDecision.tijdstipRegistratie = new Dorneno.Integrations.StUF.ZKN.v0310.Tijdstipe()
                {
                    Value = Convert.ToString(decision.DateCreated.ToDecimal())
                };
                logger.DebugFormat("tijdstipRegistratie is {0}", StUFDecision.tijdstipRegistratie.Value);
            }

            // The link is written only for the by-id reply and only when a linked case exists. The
            // case reply never carries it.
            if (addLinkedEntities && decision.LinkedCase != null)
            {
                StUFDecision.isUitkomstVan = new Dorneno.Integrations.StUF.ZKN.v0310.BSLZAKbasis();
                StUFDecision.isUitkomstVan.gerelateerde = new Dorneno.Integrations.StUF.ZKN.v0310.ZAKbasis();
                StUFDecision.isUitkomstVan.gerelateerde.entiteittype = "ZAK";
                StUFDecision.isUitkomstVan.gerelateerde.identificatie = new Dorneno.Integrations.StUF.ZKN.v0310.ZaakIdentificatiee();
                // The flag is read only when a vendor exists. With UseMarkAsCaseId set, a linked
                // case with UniqueId "U1" and ExternalId "E1" is reported as "U1"; otherwise as
                // "E1".
                if (system != null && system.UseMarkAsCaseId)
                {
                    StUFDecision.isUitkomstVan.gerelateerde.identificatie.Value = decision.LinkedCase.UniqueId;
                }
                else
                {
                    StUFDecision.isUitkomstVan.gerelateerde.identificatie.Value = decision.LinkedCase.ExternalId;
                }

                logger.DebugFormat("isUitkomstVan is {0}", StUFDecision.isUitkomstVan.gerelateerde.identificatie.Value);
            }

            // The validity period does not come from the decision's dates. It starts at the moment
            // of mapping, so decisions mapped in one list can differ slightly in begin time.
            StUFDecision.tijdvakGeldigheid = new Dorneno.Integrations.StUF.ZKN.v0310.TijdvakGeldigheid();

            //Start Geldigheid
            StUFDecision.tijdvakGeldigheid.beginGeldigheid = new Dorneno.Integrations.StUF.ZKN.v0310.TijdstipMetIndicator();
            // InvariantCulture keeps the decimal separator the same whatever the server's regional
            // settings.
            StUFDecision.tijdvakGeldigheid.beginGeldigheid.Value = System.DateTime.Now.ToDecimal().ToString(System.Globalization.CultureInfo.InvariantCulture);

            //Einde Geldigheid
            StUFDecision.tijdvakGeldigheid.eindGeldigheid = new Dorneno.Integrations.StUF.ZKN.v0310.TijdstipMetIndicator();
            // An open end is not simply left out. A null value plus noValueSpecified=true makes
            // the serializer write noValue=geenWaarde, marking the end explicitly as having no
            // value.
            StUFDecision.tijdvakGeldigheid.eindGeldigheid.Value = null;
            StUFDecision.tijdvakGeldigheid.eindGeldigheid.noValueSpecified = true;
            StUFDecision.tijdvakGeldigheid.eindGeldigheid.noValue = Dorneno.Integrations.StUF.NoValue.geenWaarde;

            return StUFDecision;
        }
    }
}
