/*
 * Answers StUF case queries. Process reads the per-thread Request and builds a filter from either
 * the case identifier or the first initiator. It chooses which linked objects to load from the
 * request scope, queries ConnectRepository, and records the found case in the message log.
 * CreateDocumentList turns a loaded case's documents into the related-document array of a StUF
 * answer object, with one entry per file. Request and ConfigurationSettingManager must both be set
 * on the calling thread before Process runs.
 */
namespace Dorneno.Integrations.StUFZKN.QuestionHandler
{
    using Dorneno.Integrations.Connect.Dtos;
    using Dorneno.Integrations.StUFZKN.Common;
    using Dorneno.Integrations.StUFZKN.Common.constants;
    using Dorneno.Integrations.StUFZKN.Common.Enums.Soap;
    using Dorneno.Integrations.StUFZKN.Common.db;
    using Dorneno.Integrations.StUFZKN.Common.eldas;
    using Dorneno.Integrations.StUFZKN.Common.Extensions;
    using Dorneno.Integrations.StUFZKN.Common.exceptions;
    using Dorneno.Integrations.StUFZKN.Common.soap;
    using Dorneno.Integrations.StUFZKN.Handler.Common;
    using Dorneno.Integrations.StUFZKN.Messages;
    using Dorneno.Integrations.StUFZKN.Repository;
    using System;
    using Dorneno.Integrations.StUFZKN.StUFMessageManager;
    using Dorneno.Integrations.StUFZKN.Common.factories;
    using DI.StUFZKN.Repository;
    using log4net;
    using Dorneno.Integrations.Common.Extensions;
    using Dorneno.Integrations.Configuration;
    using Dorneno.Integrations.Base.Dtos;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Linq;
    using Dorneno.Integrations.StUF;
    using Dorneno.Integrations.StUF.ZKN.v0310;

    /// <summary>
    /// Handles a case query using static Request, DbUtility and ConfigurationSettingManager
    /// properties; the Request is held per thread, so concurrent calls on different threads each keep their own request.
    /// </summary>
    public static class ProcessCaseQueryRequest
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(ProcessCaseQueryRequest));

        /// <summary>
        /// A value assigned on one thread is invisible to others, and threads that never set it see
        /// null. Request must therefore be set on the same thread that calls Process.
        /// </summary>
        [ThreadStatic]
        private static ZAKLV01Request request;

        /// <summary>
        /// Gets or sets the Request.
        /// </summary>
        /// <value>
        /// The Request.
        /// </value>
        public static ZAKLV01Request Request { get { return request; } set { request = value; } }

        /// <summary>
        /// Gets or sets the database utility.
        /// </summary>
        /// <value>
        /// The database utility.
        /// </value>
        public static IDBUtility DbUtility { get; set; }

        public static IConfigurationSettingManager ConfigurationSettingManager { get; set; }

        /// <summary>
        /// The case identifier takes precedence: the initiator is examined only when gelijk has no
        /// usable identificatie. The list is returned as the repository gives it, and is not
        /// trimmed to one entry even in a single-case search.
        /// </summary>
        public static List<CaseDto> Process()
        {
            logger.Debug("Create CaseQueryRequest: Starts");

            bool searchForSingleCase = false;
            FilterDto filter = new FilterDto();
            LinkedObjectEnum linkedObject = LinkedObjectEnum.None;
            filter.Filters = new NameValueCollection();
            filter.Filters.Add("ApplicationCode", Request.stuurgegevens.zender.applicatie);

            logger.DebugFormat("Getting system info by application code {0}", Request.stuurgegevens.zender.applicatie);
            Vendor system = ConfigurationSettingManager.GetVendorByApplication(Request.stuurgegevens.zender.applicatie);
            if (system != null)
            {
                filter.Filters.Add("SenderType", system.OrganizationType.ToString());
            }

            logger.Debug("Creatting filters for search.");

            // This is the single-case path. It filters on CaseNumber and marks
            // searchForSingleCase, so the log is refined after the query.
            if (Request.gelijk != null && Request.gelijk.identificatie != null && !string.IsNullOrWhiteSpace(Request.gelijk.identificatie.Value))
            {
                logger.Debug("Setting up Case filter");
                searchForSingleCase = true;
                string caseExternalId = Request.gelijk.identificatie.Value;
                // The external id is logged before the query, so the message log holds it even
                // when no case matches. A later update replaces it when a case is found.
                StUFZKNMessageLogger.UpdateMessageLogDetails(Request.CorrelationId, null, caseExternalId);

                filter.Filters.Add("CaseNumber", caseExternalId);

                // objScope must be non-null. A Potentie scope loads only potential links, and any
                // other scope combines the Potential, Case and Document flags.
                if(Request.objScope.scope == OEHMDWVRAbasisScope.Potentie)
                {
                    linkedObject = LinkedObjectEnum.Potential;
                }
                else
                {
                    linkedObject = LinkedObjectEnum.Potential | LinkedObjectEnum.Case | LinkedObjectEnum.Document;
                }
            }
            else if (Request.gelijk != null && Request.gelijk.heeftAlsInitiator != null && Request.gelijk.heeftAlsInitiator.Length > 0)
            {
                if (Request.gelijk.heeftAlsInitiator[0].gerelateerde != null && Request.gelijk.heeftAlsInitiator[0].gerelateerde.Items != null)
                {
                    BTRbasis relatedEntity = Request.gelijk.heeftAlsInitiator[0].gerelateerde;
                    // Only Items[0] is examined. The type checks below run in a fixed order
                    // (natural person, non-natural person, establishment, plain identifier), and
                    // the first non-null match decides which filter is added.
                    Identificatiee identificatie = relatedEntity.Items[0] as Identificatiee;
                    NPSNININGbasis npsninigbasis = relatedEntity.Items[0] as NPSNININGbasis;
                    NNPINNbasis nnpinnbasis = relatedEntity.Items[0] as NNPINNbasis;
                    VESbasis vesbasis = relatedEntity.Items[0] as VESbasis;


                    if (npsninigbasis != null)
                    {
                        // Expects the first nested item to be a BSNe. Any other type makes the
                        // cast throw.
                        var bSNe = ((BSNe)((object[])npsninigbasis.Items)[0]);
                        filter.Filters.Add("BSNNumber", bSNe.Value);
                        logger.DebugFormat("Setting filter, Name='{0}' Value='{1}'", "BSNNumber", bSNe.Value);
                    }
                    else if (nnpinnbasis != null)
                    {
                        // The non-natural person's number is read as a BSNe too, but it is
                        // filtered under SofiNumber.
                        var bSNe = ((BSNe)((object[])nnpinnbasis.Items)[0]);
                        filter.Filters.Add("SofiNumber", bSNe.Value);
                        logger.DebugFormat("Setting filter, Name='{0}' Value='{1}'", "SofiNumber", bSNe.Value);
                    }
                    else if (vesbasis != null)
                    {
                        // Leading zeros are stripped, so a vestigingsNummer of "0001234" becomes
                        // the filter value "1234". The same trimming is applied to the prefixed
                        // form below.
                        string vestigingsNummer = vesbasis.vestigingsNummer.Value.TrimStart(new Char[] { '0' });
                        filter.Filters.Add("ChamberOfCommerceSubNumber", vestigingsNummer);
                        logger.DebugFormat("Setting filter, Name='{0}' Value='{1}'", "ChamberOfCommerceSubNumber", vestigingsNummer);
                    }
                    else if (identificatie != null && identificatie.Value != null)
                    {
                        logger.DebugFormat("Identificaty Value: {0}", identificatie.Value);

                        // The first two characters are a prefix and the rest is the number. For
                        // example, "11123456789" becomes BSNNumber "123456789", and "31000123"
                        // becomes ChamberOfCommerceSubNumber "123". Any other prefix, or a value
                        // of three characters or fewer, adds no filter.
                        if (identificatie.Value.Length > 3)
                        {
                            string prefix = identificatie.Value.Substring(0, 2);
                            if (prefix == "11")
                            {
                                filter.Filters.Add("BSNNumber", identificatie.Value.Substring(2));
                                logger.DebugFormat("Setting filter, Name='{0}' Value='{1}'", "BSNNumber", identificatie.Value.Substring(2));
                            }
                            else if (prefix == "31")
                            {
                                string vestigingsNummer = identificatie.Value.Substring(2).TrimStart(new Char[] { '0' });
                                filter.Filters.Add("ChamberOfCommerceSubNumber", vestigingsNummer);
                                logger.DebugFormat("Setting filter, Name='{0}' Value='{1}'", "ChamberOfCommerceSubNumber", vestigingsNummer);
                            }
                        }
                    }

                    // This runs for every initiator that has Items, whether or not a filter was
                    // added. A Potentie scope loads no links, and any other scope loads only
                    // potentials, which is narrower than in the identifier path.
                    if (Request.objScope.scope == OEHMDWVRAbasisScope.Potentie)
                    {
                        linkedObject = LinkedObjectEnum.None;
                    }
                    else
                    {
                        linkedObject = LinkedObjectEnum.Potential;
                    }
                }
                else if (Request.gelijk.heeftAlsInitiator[0].extraElementen != null && Request.gelijk.heeftAlsInitiator[0].extraElementen.Any())
                {
                    var kvkNummer = Request.gelijk.heeftAlsInitiator[0].extraElementen.Where(e => (e != null)).FirstOrDefault(e => e.naam.Equals("kvkNummer"));
                    if (kvkNummer != null)
                    {
                        filter.Filters.Add("TradeRegistrationNumber", kvkNummer.Value);
                        logger.DebugFormat("Setting filter, Name='{0}' Value='{1}'", "TradeRegistrationNumber", kvkNummer.Value);
                    }
                }
            }

            // If no branch added a search key, the repository receives only ApplicationCode and
            // possibly SenderType.
            ConnectRepository repo = new ConnectRepository(ConfigurationSettingManager);
            List<CaseDto> caseDtos = repo.CaseQueryRequest(filter, linkedObject);

            // Only the first returned case is written to the log, with its number and external id.
            // With no match, the entry written before the query stays as it was.
            if (searchForSingleCase)
            {
                CaseDto caseDto = caseDtos.FirstOrDefault();
                if (caseDto != null) 
                {
                    StUFZKNMessageLogger.UpdateMessageLogDetails(Request.CorrelationId, caseDto.Number, caseDto.ExternalId);
                }
            }

            logger.Debug("Create CaseQueryRequest: Ends");

            return caseDtos;
        }

        /// <summary>
        /// Each file of each document becomes its own ZAKEDCbasis, so documents with a null or
        /// empty FileList contribute nothing. The result replaces heeftRelevant entirely, and a
        /// null DocumentList yields an empty array. caseObject must be a ZAKbasis at run time or
        /// the cast throws.
        /// </summary>
        public static void CreateDocumentList(CaseDto caseDto, ZAKantwoord caseObject)
        {
            logger.Debug("CreateDocumentList: Starts");

            List<ZAKEDCbasis> zakEDCbasisList = new List<ZAKEDCbasis>();

            if (caseDto.DocumentList != null)
            {
                foreach (DocumentDto docDto in caseDto.DocumentList)
                {
                    if (docDto.FileList != null && docDto.FileList.Count > 0)
                    {
                        //NOTE: Every file of a document is added as a separate related document.
                        foreach (FileDto file in docDto.FileList)
                        {
                            ZAKEDCbasis zakEDCbasis = new ZAKEDCbasis();

                            // set the document
                            zakEDCbasis.gerelateerde = ConverterFactory.DocumentConverter.ConvertTo<EDCbasis>(docDto, file);

                            //NOTE: The registratiedatum is populated with the DocumentDate.
                            if (docDto.DocumentDate.HasValue)
                            {
                                // registratiedatum is left unset when the document has no
                                // DocumentDate.
                                zakEDCbasis.registratiedatum = new Datume { Value = docDto.DocumentDate.ToDecimal() };
                                logger.DebugFormat("registratiedatum is {0}", zakEDCbasis.registratiedatum.Value);
                            }

                            logger.DebugFormat("Adding document {0}", zakEDCbasis.gerelateerde.identificatie.Value);
                            zakEDCbasisList.Add(zakEDCbasis);
                        }
                    }
                }
            }

            ((ZAKbasis)caseObject).heeftRelevant = zakEDCbasisList.ToArray();

            logger.Debug("CreateDocumentList: Ends");
        }
    }
}
