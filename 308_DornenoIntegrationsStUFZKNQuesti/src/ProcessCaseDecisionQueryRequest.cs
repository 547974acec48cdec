/*
 * Answers StUF decision queries. It builds a filter from either a decision identifier or a case
 * number in the request. It adds the sender's application code and, when a vendor is configured
 * for it, the vendor organization type. It then fetches the matching CaseDecisionDto records
 * through ConnectRepository. It also maps those records into StUF BSLbasis entities, filling only
 * the fields that have values. ConfigurationSettingManager must be assigned before any query
 * method runs, because the shared lookup reads it without a check.
 */
namespace Dorneno.Integrations.StUFZKN.QuestionHandler
{
    using Dorneno.Integrations.Connect.Dtos;
    using Dorneno.Integrations.StUFZKN.Messages;
    using Dorneno.Integrations.StUFZKN.Repository;
    using DI.StUFZKN.Repository;
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Collections.Specialized;
    using System.Linq;
    using Dorneno.Integrations.StUF;
    using Dorneno.Integrations.StUF.ZKN.v0310;
    using Dorneno.Integrations.StUFZKN.Common.constants;
    using Dorneno.Integrations.Common.Extensions;
    using Dorneno.Integrations.Configuration;
    using System.Runtime.Remoting.Messaging;
    using Dorneno.Integrations.Base.Dtos;
    public static class ProcessCaseDecisionQueryRequest
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ProcessCaseDecisionQueryRequest));

        /// <summary>
        /// Must be set before GetCaseDecisionById or GetCaseDecisionByCase is called.
        /// GetCaseDecisions dereferences it directly, and it is also handed to the
        /// ConnectRepository it creates.
        /// </summary>
        public static IConfigurationSettingManager ConfigurationSettingManager { get; set; }

        /// <summary>
        /// Adds to the caller's filter rather than copying it. SenderType is added only when the
        /// application maps to a vendor, and ApplicationCode is always added.
        /// NameValueCollection.Add appends a further value under an existing key instead of
        /// replacing it, so passing the same filter twice would give each key two values.
        /// </summary>
        private static List<CaseDecisionDto> GetCaseDecisions(string application, FilterDto filter)
        {
            Logger.DebugFormat("Getting system info by application code {0}", application);
            Vendor system = ConfigurationSettingManager.GetVendorByApplication(application);
            if (system != null) {
                filter.Filters.Add("SenderType", system.OrganizationType.ToString());
            }
            
            filter.Filters.Add("ApplicationCode", application);

            return new ConnectRepository(ConfigurationSettingManager).CaseDecisionQueryRequest(filter);
        }

        /// <summary>
        /// When the request carries no usable identifier, the filter holds only the sender keys
        /// that GetCaseDecisions adds, so the search is not narrowed to one decision.
        /// stuurgegevens.zender must be non-null because its applicatie is read unconditionally.
        /// </summary>
        public static List<CaseDecisionDto> GetCaseDecisionById(BSLLV01Request ZAKBSLLV01Request)
        {
            Logger.Debug("Creating filter for decision search by decision Id...");

            FilterDto filter = new FilterDto();
            filter.Filters = new NameValueCollection();
            
            // Each link of the chain is tested, so a missing gelijk, a missing identificatie, or a
            // blank or whitespace value all skip the DECISIONEXTERNALID filter instead of
            // throwing.
            if (ZAKBSLLV01Request.gelijk != null && ZAKBSLLV01Request.gelijk.identificatie != null && !string.IsNullOrWhiteSpace(ZAKBSLLV01Request.gelijk.identificatie.Value))
            {
                filter.Filters.Add("DECISIONEXTERNALID", ZAKBSLLV01Request.gelijk.identificatie.Value);
                Logger.DebugFormat("Setting filter, Name='{0}' Value='{1}'", "DECISIONEXTERNALID", ZAKBSLLV01Request.gelijk.identificatie.Value);
            }
            
            return GetCaseDecisions(ZAKBSLLV01Request.stuurgegevens.zender.applicatie, filter);
        }

        /// <summary>
        /// Follows the same pattern as GetCaseDecisionById but filters on CaseNumber. It returns
        /// all decisions the repository finds for that case, under the same application and sender
        /// keys.
        /// </summary>
        public static List<CaseDecisionDto> GetCaseDecisionByCase(ZAKLV01Request ZAKLV01Request)
        {
            Logger.Debug("Creating filter for decision search by case number...");

            FilterDto filter = new FilterDto();
            filter.Filters = new NameValueCollection();
            
            if (ZAKLV01Request.gelijk != null && ZAKLV01Request.gelijk.identificatie != null && !string.IsNullOrWhiteSpace(ZAKLV01Request.gelijk.identificatie.Value))
            {
                filter.Filters.Add("CaseNumber", ZAKLV01Request.gelijk.identificatie.Value);
                Logger.DebugFormat("Setting filter, Name='{0}' Value='{1}'", "CaseNumber", ZAKLV01Request.gelijk.identificatie.Value);
            }

            return GetCaseDecisions(ZAKLV01Request.stuurgegevens.zender.applicatie, filter);
        }

        /// <summary>
        /// A null list yields an empty array, never null. Each decision is wrapped in its own
        /// ZAKBSLbasis, so the output has one element per input item in the same order.
        /// ToStUFEntity is called with addLinkedEntities left false, so isUitkomstVan is never
        /// filled on this path.
        /// </summary>
        public static ZAKBSLbasis[] ToStUFEntities<T>(List<CaseDecisionDto> decisions, Vendor system) where T : ZAKantwoord, new()
        {
            Logger.Debug("SetDecisions: Starts");
            List<ZAKBSLbasis> zakBSLbasisList = new List<ZAKBSLbasis>();
            if (decisions != null)
            {
                Logger.DebugFormat("Mapping {0} decision.", decisions.Count);
                ZAKBSLbasis zakBSLbasis;
                foreach (CaseDecisionDto decision in decisions)
                {
                    zakBSLbasis = new ZAKBSLbasis
                    {
                        gerelateerde = ToStUFEntity<BSLbasis>(decision, system)
                    };
                    zakBSLbasisList.Add(zakBSLbasis);
                }
            }

            Logger.Debug("SetDecisions: Ends");
            return zakBSLbasisList.ToArray();
        }

        /// <summary>
        /// Each optional StUF element is created only when its source value is present, so absent
        /// data leaves the element null instead of writing empty values. decision must be non-null
        /// because it is read in the first log line. system is only dereferenced when
        /// addLinkedEntities is true and a LinkedCase exists.
        /// </summary>
        internal static T ToStUFEntity<T>(CaseDecisionDto decision, Vendor system, bool addLinkedEntities = false) where T : BSLbasis, new()
        {
            Logger.DebugFormat("Started mapping decision with ExternalId: '{0}' and UniqueId: '{1}'", decision.ExternalId, decision.UniqueId);
            
            // identificatie is set on every entity, even when ExternalId is null, so the element
            // always exists.
            T t = new T
            {
                identificatie = new DocumentIdentificatiee { Value = decision.ExternalId }
            };
            Logger.DebugFormat("identificatie is {0}", t.identificatie.Value);

            if (!(string.IsNullOrEmpty(decision.DecisionType)))
            {
                t.bstomschrijving = new Omschrijvinge { Value = decision.DecisionType };
                Logger.DebugFormat("bstomschrijving is {0}", t.bstomschrijving.Value);
            }            

            if (decision.DecisionDate.HasValue)
            {
                t.datumBeslissing = new Datume { Value = decision.DecisionDate.ToDecimal() };
                Logger.DebugFormat("datumBeslissing is {0}", t.datumBeslissing.Value);
            }

            if (!(string.IsNullOrEmpty(decision.Remarks)))
            {
                t.toelichting = new Toelichtinge { Value = decision.Remarks };
                Logger.DebugFormat("toelichting is {0}", t.toelichting.Value);
            }            

            if (decision.ValidFrom.HasValue)
            {
                t.ingangsdatumWerking = new Datume { Value = decision.ValidFrom.ToDecimal() };
                Logger.DebugFormat("ingangsdatumWerking is {0}", t.ingangsdatumWerking.Value);
            }            

            if (decision.Expires.HasValue)
            {
                t.einddatumWerking = new Datume { Value = decision.Expires.ToDecimal() };
                Logger.DebugFormat("einddatumWerking is {0}", t.einddatumWerking.Value);
            }            

            Vervalreden expiryReason;
            // Enum.TryParse ignores case here and also accepts numeric strings. A null or
            // unmatched ExpiryReason returns false and leaves vervalreden unset instead of
            // throwing.
            if (Enum.TryParse<Vervalreden>(decision.ExpiryReason, true, out expiryReason))
            {
                t.vervalreden = new Vervalredene { Value = expiryReason };
                Logger.DebugFormat("vervalreden is {0}", t.vervalreden.Value);
            }            

            if (decision.PublicationDate.HasValue)
            {
                t.datumPublicatie = new Datume { Value = decision.PublicationDate.ToDecimal() };
                Logger.DebugFormat("datumPublicatie is {0}", t.datumPublicatie.Value);
            }            

            if (decision.DateSent.HasValue)
            {
                t.datumVerzending = new Datume { Value = decision.DateSent.ToDecimal() };
                Logger.DebugFormat("datumVerzending is {0}", t.datumVerzending.Value);
            }            

            if (decision.ResponseDate.HasValue)
            {
                t.datumUiterlijkeReactie = new Datume { Value = decision.ResponseDate.ToDecimal() };
                Logger.DebugFormat("datumUiterlijkeReactie is {0}", t.datumUiterlijkeReactie.Value);
            }

            if (decision.DateCreated.HasValue)
            {
                // Tijdstipe holds text, so the decimal form of DateCreated is turned into a string
                // before it is stored.
                t.tijdstipRegistratie = new Tijdstipe() { Value = Convert.ToString(decision.DateCreated.ToDecimal()) };
                Logger.DebugFormat("tijdstipRegistratie is {0}", t.tijdstipRegistratie.Value);
            }

            if (addLinkedEntities)
            {
                if (decision.LinkedCase != null)
                {
                    t.isUitkomstVan = new BSLZAKbasis
                    {
                        gerelateerde = new ZAKbasis
                        {
                            entiteittype = "ZAK",
                            identificatie = new ZaakIdentificatiee()
                        }
                    };

                    // The vendor setting decides which case key the receiver sees: UniqueId when
                    // UseMarkAsCaseId is true, otherwise ExternalId. The same decision can
                    // therefore be linked by different identifiers for different vendors.
                    if (system.UseMarkAsCaseId)
                    {
                        t.isUitkomstVan.gerelateerde.identificatie.Value = decision.LinkedCase.UniqueId;
                    }
                    else
                    {
                        t.isUitkomstVan.gerelateerde.identificatie.Value = decision.LinkedCase.ExternalId;
                    }

                    Logger.DebugFormat("isUitkomstVan is {0}", t.isUitkomstVan.gerelateerde.identificatie.Value);
                }
            }

            //tijdvakGeldigheid
            t.tijdvakGeldigheid = new TijdvakGeldigheid();
            // beginGeldigheid is the moment of mapping, not any date stored on the decision, so
            // two queries for the same decision report different start values. InvariantCulture
            // keeps the decimal separator fixed whatever the server culture is.
            t.tijdvakGeldigheid.beginGeldigheid = new TijdstipMetIndicator
            {
                Value = DateTime.Now.ToDecimal().ToString(CultureInfo.InvariantCulture)
            };

            //The eindGeldigheid is optional. Send it as NOVALUE
            t.tijdvakGeldigheid.eindGeldigheid = new TijdstipMetIndicator
            {
                Value = null,
                noValueSpecified = true,
                noValue = NoValue.geenWaardeOnbekend
            };

            // The entity always carries tijdvakGeldigheid, whichever optional fields were filled
            // above.
            return t;
        }
    }
}
