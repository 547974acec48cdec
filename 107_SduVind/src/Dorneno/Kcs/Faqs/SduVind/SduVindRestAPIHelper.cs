/*
 * Keeps a local database cache of FAQ items in sync with a remote REST service, and serves
 * searches and detail lookups from that cache. CacheFaqs downloads a list of added, changed and
 * removed item ids. It then fetches each added or changed item's XML, maps it into a
 * QuestionAnswerDto through SetFaqProperties and SetFaqDescriptionDetails, and stores the DTO as
 * JSON in a Faq row's Description. Removed ids are soft-deleted by setting IsDeleted.
 * SearchFaqFromCache and GetFaqDetailFromCache read those rows back and deserialize the JSON. The
 * web client is created lazily by CacheFaqs and reused by SaveOrUpdateFaqs.
 */
using Dorneno.Kcs.Core;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Faqs.Dtos;
using Dorneno.Kcs.Faqs.Entities;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Newtonsoft.Json;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Dorneno.Kcs.Faqs.SduVind
{
    public class SduVindRestAPIHelper : IDisposable
    {
        log4net.ILog _logger;
        private static List<QuestionAnswerDto> questionAnswerDtoList = new List<QuestionAnswerDto>();
        /// <summary>
        /// Created on the first CacheFaqs call and kept for later calls on this instance.
        /// SaveOrUpdateFaqs uses it without a null check, so it depends on CacheFaqs having set it
        /// first.
        /// </summary>
        private IWebClient _detailsWebClient;

        public SduVindRestAPIHelper()
        {
            _logger = log4net.LogManager.GetLogger(typeof(SduVindHelper));
        }

        /// <summary>
        /// Returns the newest LastUpdatedOn among all cached Faq rows, formatted as
        /// "yyyyMMddTHHmmss". That value was itself taken from a response's servertime, so it marks
        /// the point of the last sync. All rows are loaded and sorted in memory rather than in the
        /// query. An empty table, or any exception, both give an empty string, because the catch
        /// discards the error.
        /// </summary>
        internal static string GetServerDateTime()
        {
            string resultValue = string.Empty;
            try
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (IPersistenceManager sc = pm.CdrPersistenceManager())
                    {
                        var query = sc.Session.CreateQuery("select f from Dorneno.Kcs.Faqs.Entities.Faq f");
                        query.SetTimeout(0);
                        var faqItem = query.List<Faq>().OrderByDescending(x => x.LastUpdatedOn).FirstOrDefault();
                        if (faqItem != null)
                        {
                            resultValue = faqItem.LastUpdatedOn.ToString(@"yyyyMMddTHHmmss");
                        }
                    }
                }
            }
            catch { }
            return resultValue;
        }

        /// <summary>
        /// Loads every Faq row, including soft-deleted ones, so that SaveOrUpdateFaqs can match
        /// incoming ids against them. An empty or null result leaves the initial empty list. Unlike
        /// GetServerDateTime, exceptions are rethrown to the caller.
        /// </summary>
        internal static List<Faq> GetFaqIdsFromDatabase()
        {
            List<Faq> listFaqs = new List<Faq>();
            try
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (IPersistenceManager sc = pm.CdrPersistenceManager())
                    {
                        var query = sc.Session.CreateQuery("select f from Dorneno.Kcs.Faqs.Entities.Faq f");
                        query.SetTimeout(0);
                        var faqs = query.List<Faq>();
                        if (faqs != null && faqs.Any())
                        {
                            listFaqs = faqs.ToList();
                        }
                    }
                }
            }
            catch { throw; }
            return listFaqs;
        }

        /// <summary>
        /// Chooses between two list endpoints. With weeklyRequest set, the URL has no start time
        /// and requests the whole collection. Otherwise serverTimeStr is appended as the
        /// startdatetime segment, so only items changed since then are returned. Every exception,
        /// including a download failure or malformed XML, is logged here and not rethrown.
        /// </summary>
        public void CacheFaqs(string serverTimeStr, bool weeklyRequest)
        {
            try
            {
                string uri = string.Empty;
                if (weeklyRequest)
                {
                    uri = string.Format(HandlerSettings.BaseUrl + "/delta/vac/3.0/account/{0}/collectie/{1}", HandlerSettings.AccountId, HandlerSettings.CollectionId);
                }
                else
                {
                    uri = string.Format(HandlerSettings.BaseUrl + "/delta/vac/3.0/account/{0}/collectie/{1}/startdatetime/{2}", HandlerSettings.AccountId, HandlerSettings.CollectionId, serverTimeStr);
                }
                if (_detailsWebClient == null)
                {
                    _detailsWebClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient();
                }
                // The header part comes from the shown call with an empty string; what the web
                // client does with it is not visible here.
                _detailsWebClient.AddWebHeaderCollectionPart("");
                var faqIdsXml = _detailsWebClient.DownloadString(uri);

                _logger.Debug("FaqIdsXml: " + faqIdsXml);
                // An empty or null response skips all database work, so nothing is added, updated
                // or deleted.
                if (!string.IsNullOrEmpty(faqIdsXml))
                {
                    // The existing rows are loaded once, before any list is processed. Both the
                    // added and changed passes match against this same snapshot.
                    List<Faq> existingFaqs = GetFaqIdsFromDatabase();

                    XmlDocument itemidsDocument = new XmlDocument();
                    itemidsDocument.LoadXml(faqIdsXml);
                    // Stays DateTime.MinValue when the servertime node is missing or empty.
                    // TryParseExact also leaves MinValue when the text does not match
                    // "yyyy-MM-ddTHH:mm:ss" exactly, and that value then becomes every saved row's
                    // LastUpdatedOn.
                    DateTime serverDateTime = DateTime.MinValue;
                    if (itemidsDocument.SelectSingleNode("response/servertime") != null && itemidsDocument.SelectSingleNode("response/servertime").FirstChild != null && !string.IsNullOrEmpty(itemidsDocument.SelectSingleNode("response/servertime").FirstChild.Value))
                    {
                        DateTime.TryParseExact(itemidsDocument.SelectSingleNode("response/servertime").FirstChild.Value, "yyyy-MM-ddTHH:mm:ss", null, System.Globalization.DateTimeStyles.None, out serverDateTime);
                    }
                    // Added and changed ids go through the same save path, which decides per id
                    // whether to insert or update. Removals run last. An id listed both as changed
                    // and as removed therefore ends with IsDeleted true: the save resets the flag
                    // to false, and the delete then sets it back to true.
                    var faqIdNodes = itemidsDocument.SelectNodes("response/addedids/itemid");
                    if (faqIdNodes.Count > 0)
                    {
                        _logger.Debug("Total new added: " + faqIdNodes.Count);
                        SaveOrUpdateFaqs(faqIdNodes, serverDateTime, existingFaqs);
                    }
                    faqIdNodes = itemidsDocument.SelectNodes("response/changedids/itemid");
                    if (faqIdNodes.Count > 0)
                    {
                        _logger.Debug("Total updated: " + faqIdNodes.Count);
                        SaveOrUpdateFaqs(faqIdNodes, serverDateTime, existingFaqs);
                    }
                    faqIdNodes = itemidsDocument.SelectNodes("response/removedids/itemid");
                    if (faqIdNodes.Count > 0)
                    {
                        _logger.Debug("Total removed: " + faqIdNodes.Count);
                        DeleteFaqs(faqIdNodes);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Received error at the time of faq list fetching");
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Soft-deletes rows by FaqId in one bulk HQL update. Nodes with an empty first child value
        /// are skipped.
        /// </summary>
        private void DeleteFaqs(XmlNodeList faqIdNodes)
        {
            List<string> faqIds = new List<string>();
            foreach (XmlNode node in faqIdNodes)
            {
                if (!string.IsNullOrEmpty(node.FirstChild.Value))
                {
                    _logger.Debug("Deleting Id: " + node.FirstChild.Value);
                    faqIds.Add(node.FirstChild.Value);
                }
            }
            // Returning early means no update runs with an empty IN list when every node was
            // blank.
            if (!faqIds.Any())
            {
                return;
            }
            using (PersistenceManager pm = new PersistenceManager())
            {
                using (IPersistenceManager sc = pm.CdrPersistenceManager())
                {
                    using (var transaction = sc.Session.BeginTransaction())
                    {
                        try
                        {
                            // A bulk update runs straight against the database, so entities
                            // already loaded elsewhere do not see the new IsDeleted value. Ids
                            // with no matching row are ignored, since the update simply matches
                            // nothing. An exception is logged and not rethrown, and the
                            // transaction is disposed without a commit.
                            var queryText = "update Dorneno.Kcs.Faqs.Entities.Faq set IsDeleted = :isDeleted where FaqId in (:faqIds)";
                            var query = sc.Session.CreateQuery(queryText);
                            query.SetParameter("isDeleted", true);
                            query.SetParameterList("faqIds", faqIds);
                            query.SetTimeout(0);
                            query.ExecuteUpdate();
                            transaction.Commit();
                        }
                        catch (Exception ex)
                        {
                            _logger.Error(ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fetches each id's detail XML one at a time and inserts or updates the matching Faq row,
        /// all inside one transaction that is committed after the loop. Each id has its own
        /// try/catch, so a download or parse failure for one id is logged and the loop moves on.
        /// </summary>
        private void SaveOrUpdateFaqs(XmlNodeList faqIds, DateTime serverDateTime, List<Faq> existingFaqs)
        {
            int flushCounter = 0;
            if (faqIds != null && faqIds.Count > 0)
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (IPersistenceManager sc = pm.CdrPersistenceManager())
                    {
                        using (var transaction = sc.Session.BeginTransaction())
                        {
                            foreach (var item in faqIds)
                            {
                                // Takes the text of the itemid element's first child as the id.
                                // Blank ids are skipped without a request.
                                string id = ((XmlNode)item).FirstChild.Value;
                                if (!string.IsNullOrEmpty(id))
                                {
                                    try
                                    {
                                        string uri = string.Format(HandlerSettings.BaseUrl + "/single/vac/3.0/account/{0}/collectie/{1}/item/{2}", HandlerSettings.AccountId, HandlerSettings.CollectionId, id);
                                        _logger.Debug("Fetch url: " + uri);
                                        var faqXml = _detailsWebClient.DownloadString(uri);
                                        _logger.Debug("FaqXml: " + faqXml);
                                        if (!string.IsNullOrEmpty(faqXml))
                                        {
                                            XmlDocument document = new XmlDocument();
                                            document.LoadXml(faqXml);
                                            // XPath queries on namespaced elements need these
                                            // prefixes registered. Every vac:, dcterms: and
                                            // overheid: path used below resolves through this
                                            // manager.
                                            XmlNamespaceManager xmlns = new XmlNamespaceManager(document.NameTable);
                                            xmlns.AddNamespace("vac", "http://standaarden.overheid.nl/vac/");
                                            xmlns.AddNamespace("dcterms", "http://purl.org/dc/terms/");
                                            xmlns.AddNamespace("overheid", "http://standaarden.overheid.nl/owms/terms/");
                                            xmlns.AddNamespace("overheidvac", "http://standaarden.overheid.nl/vac/terms/");

                                            var faq = document.SelectSingleNode("//vac:vac", xmlns);
                                            if (faq != null)
                                            {
                                                // The identifier inside the item XML becomes the Faq
                                                // key, not the id from the list. When it is empty
                                                // the item is silently skipped.
                                                var faqId = GetString(faq, "vac:meta/vac:owmskern/dcterms:identifier", xmlns);

                                                if (!string.IsNullOrEmpty(faqId))
                                                {
                                                    QuestionAnswerDto faqDto = new QuestionAnswerDto();
                                                    faqDto.Id = faqId;
                                                    // ObjectSource is this class's namespace. The
                                                    // caption is read from resources under that
                                                    // namespace plus ".HandlerSettingName".
                                                    faqDto.ObjectSource = this.GetType().Namespace;
                                                    faqDto.ObjectSourceCaption = Core.Resources.Resources.ToString(faqDto.ObjectSource + ".HandlerSettingName");
                                                    SetFaqProperties(faqDto, faq, xmlns);

                                                    // Must run after faqDto.Id is set, because each
                                                    // channel entry copies qa.Id into its
                                                    // QuestionAnswerId.
                                                    SetFaqDescriptionDetails(faqDto, faq, xmlns);

                                                    faqDto.Partial = false;
                                                    // Matching is by FaqId against the snapshot taken in
                                                    // CacheFaqs. A soft-deleted row with the same id is
                                                    // revived by the update below, which sets IsDeleted
                                                    // to false.
                                                    if (existingFaqs != null && existingFaqs.Any(x => x.FaqId == faqDto.Id))
                                                    {
                                                        // Name comes from the first channel's question. An
                                                        // item with no kanaal elements leaves
                                                        // ChannelQuestionAnswers empty, so this indexing
                                                        // throws. The per-id catch then logs the error, and
                                                        // that item is neither saved nor updated.
                                                        _logger.Debug("Faq updated: " + faqDto.Id + " Faq name" + faqDto.ChannelQuestionAnswers[0].Question);
                                                        var existingFaq = existingFaqs.FirstOrDefault(x => x.FaqId == faqDto.Id);
                                                        existingFaq.Name = faqDto.ChannelQuestionAnswers[0].Question;
                                                        existingFaq.Keywords = GetKeywords(faq, xmlns);
                                                        // The whole DTO is stored as JSON. The search query
                                                        // later matches its text with LIKE, and the cache
                                                        // readers deserialize it back into a
                                                        // QuestionAnswerDto.
                                                        existingFaq.Description = JsonConvert.SerializeObject(faqDto);
                                                        existingFaq.ObjectSource = this.GetType().Namespace;
                                                        existingFaq.LastUpdatedOn = serverDateTime;
                                                        existingFaq.IsDeleted = false;
                                                        // Update reattaches the instance. This matters
                                                        // because the session may have been cleared at a
                                                        // flush point, after which snapshot entities are no
                                                        // longer tracked.
                                                        sc.Session.Update(existingFaq);
                                                    }
                                                    else
                                                    {
                                                        _logger.Debug("Faq updated: " + faqDto.Id + " Faq name" + faqDto.ChannelQuestionAnswers[0].Question);
                                                        Faq primaryDataCatalogItemDto = new Faq()
                                                        {
                                                            FaqId = faqDto.Id,
                                                            Name = faqDto.ChannelQuestionAnswers[0].Question,
                                                            Keywords = GetKeywords(faq, xmlns),
                                                            Description = JsonConvert.SerializeObject(faqDto),
                                                            ObjectSource = this.GetType().Namespace,
                                                            LastUpdatedOn = serverDateTime
                                                        };
                                                        sc.Session.Save(primaryDataCatalogItemDto);
                                                    }
                                                    // Every 50 saved items, pending changes are flushed
                                                    // and the session is cleared to limit memory held by
                                                    // the session. For example, 120 items flush after
                                                    // the 50th and 100th, and the last 20 are written at
                                                    // commit. The counter starts again on each call,
                                                    // once per list.
                                                    flushCounter++;
                                                    if (flushCounter == 50)
                                                    {
                                                        sc.Session.Flush();
                                                        sc.Session.Clear();
                                                        _logger.Debug("Flushed and Cleared of faqs");
                                                        flushCounter = 0;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        _logger.Error("Received error at the time of faq fetch: " + id);
                                        _logger.Error(ex);
                                    }
                                }
                            }
                            // Commits everything that was not flushed earlier. Items that failed
                            // individually are simply absent from the commit.
                            transaction.Commit();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Joins the text of every trefwoord element under vacmeta with ";", then removes the
        /// trailing separator. For example, values "a" and "b" give "a;b;" and then "a;b". A single
        /// empty keyword gives ";", which becomes "". With no keyword nodes the result stays empty.
        /// </summary>
        private string GetKeywords(XmlNode faqNode, XmlNamespaceManager nsm)
        {
            string result = string.Empty;
            if (faqNode != null)
            {
                XmlNodeList trefwoorden = faqNode.SelectNodes("vac:meta/vac:vacmeta/vac:trefwoord", nsm);
                if (trefwoorden != null)
                {
                    foreach (XmlNode trefwoord in trefwoorden)
                    {
                        result += GetString(trefwoord, ".", nsm) + ";";
                    }
                    if (!string.IsNullOrEmpty(result))
                    {
                        result = result.Remove(result.Length - 1, 1);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns every non-deleted cached FAQ whose Name, Keywords or stored JSON Description
        /// contains the query text. Matching on Description means JSON property names and values
        /// can also match. Each result is deserialized from its Description and tagged with the
        /// original query. Errors are logged, and the partial or empty list is returned.
        /// </summary>
        internal List<QuestionAnswerDto> SearchFaqFromCache(string query)
        {
            List<QuestionAnswerDto> faqCacheList = new List<QuestionAnswerDto>();
            try
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (IPersistenceManager sc = pm.CdrPersistenceManager())
                    {
                        string queryString = string.Empty;
                        // For Oracle, the columns are wrapped in upper() before the LIKE. Other
                        // databases compare the raw columns, so case handling there depends on the
                        // database collation.
                        if (sc.DatabaseType == DatabaseType.Oracle)
                        {
                            queryString = "select pdc from Dorneno.Kcs.Faqs.Entities.Faq pdc where (upper(pdc.Name) like :searchQuery or upper(pdc.Description) like :searchQuery or upper(pdc.Keywords) like :searchQuery) and (pdc.IsDeleted =:isDeleted)";
                        }
                        else
                        {
                            queryString = "select pdc from Dorneno.Kcs.Faqs.Entities.Faq pdc where ((pdc.Name like :searchQuery or pdc.Description like :searchQuery or pdc.Keywords like :searchQuery) and (pdc.IsDeleted =:isDeleted))";
                        }

                        var cachedFaq = sc.Session.CreateQuery(queryString);
                        cachedFaq.SetTimeout(-1);
                        // The query is wrapped in "%" on both sides for a contains match. For
                        // example, "paspoort" becomes "%paspoort%". Wildcard characters inside the
                        // query are not escaped, so they act as wildcards.
                        cachedFaq.SetParameter("searchQuery", string.Format(@"%{0}%", query));
                        cachedFaq.SetParameter("isDeleted", false);
                        var results = cachedFaq.List<Faq>().ToList();

                        if (results != null && results.Any())
                        {
                            foreach (Faq item in results)
                            {
                                var faqDetails = JsonConvert.DeserializeObject<QuestionAnswerDto>(item.Description);
                                faqDetails.Query = query;
                                faqCacheList.Add(faqDetails);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return faqCacheList;
        }

        /// <summary>
        /// Looks up a single cached FAQ by FaqId and deserializes its JSON Description. Unlike the
        /// search, this does not filter on IsDeleted, so soft-deleted items are still returned. An
        /// unknown id or an error yields a new, empty DTO rather than null.
        /// </summary>
        internal QuestionAnswerDto GetFaqDetailFromCache(string id)
        {
            QuestionAnswerDto faqCacheDetail = new QuestionAnswerDto();
            try
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (IPersistenceManager sc = pm.CdrPersistenceManager())
                    {
                        var cachedFaq = sc.Session.CreateQuery("select pdc from Dorneno.Kcs.Faqs.Entities.Faq pdc where pdc.FaqId =:Id");
                        cachedFaq.SetTimeout(-1);
                        cachedFaq.SetParameter("Id", id);
                        var results = cachedFaq.List<Faq>().ToList();

                        if (results != null && results.Any())
                        {
                            faqCacheDetail = JsonConvert.DeserializeObject<QuestionAnswerDto>(results[0].Description);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return faqCacheDetail;
        }

        /// <summary>
        /// Fills qa.Meta from the vacmeta, owmskern and owmsmantel sections of the item XML.
        /// Missing elements produce empty strings or null dates through GetString and GetDate.
        /// </summary>
        private static void SetFaqProperties(QuestionAnswerDto qa, XmlNode faqNode, XmlNamespaceManager nsm)
        {
            if (qa != null && faqNode != null)
            {
                qa.Meta = new MetadataDto();
                qa.Meta.DateCheck = GetDate(faqNode, "vac:meta/vac:vacmeta/vac:datumControle", nsm);
                qa.Meta.Destination = GetString(faqNode, "vac:meta/vac:vacmeta/vac:bestemming", nsm);

                // The comparison ignores case because of ToUpperInvariant. Any value other than
                // the two recognised ones, including a missing element, maps to Inactive.
                string editorialStatus = GetString(faqNode, "vac:meta/vac:vacmeta/vac:statusRedactie", nsm).ToUpperInvariant();
                if (editorialStatus == "ACTIEF")
                {
                    qa.Meta.EditorialStatus = EditorialStatus.Active;
                }
                else if (editorialStatus == "TE VERWIJDEREN")
                {
                    qa.Meta.EditorialStatus = EditorialStatus.ToBeDeleted;
                }
                else
                {
                    qa.Meta.EditorialStatus = EditorialStatus.Inactive;
                }

                // Only this one type value maps to QuestionAnswerCombination, ignoring case; every
                // other value, or none, becomes Other.
                if (GetString(faqNode, "vac:meta/vac:vacmeta/vac:typeVAC", nsm).ToUpperInvariant() == "VRAAG-ANTWOORDCOMBINATIE")
                {
                    qa.Meta.QuestionType = QuestionType.QuestionAnswerCombination;
                }
                else
                {
                    qa.Meta.QuestionType = QuestionType.Other;
                }
                qa.Meta.Supplier = GetString(faqNode, "vac:meta/vac:vacmeta/vac:leverancierSysteem", nsm);

                // owmskern is known to exist here: the caller only proceeds when the identifier
                // under it was non-empty. GetString therefore gets a non-null node for these
                // calls.
                XmlNode owmsCoreNode = faqNode.SelectSingleNode("vac:meta/vac:owmskern", nsm);
                qa.Meta.OwmsCore = new OwmsCoreDto()
                {
                    Title = GetString(owmsCoreNode, "dcterms:title", nsm),
                    Language = GetString(owmsCoreNode, "dcterms:language", nsm),
                    InformationType = new InformationTypeDto() { Label = GetString(owmsCoreNode, "dcterms:type", nsm) },
                    Authority = new AuthorityDto() { Name = GetString(owmsCoreNode, "overheid:authority", nsm) },
                    Creator = new AuthorityDto() { Name = GetString(owmsCoreNode, "dcterms:creator", nsm) },
                    Modified = GetDate(owmsCoreNode, "dcterms:modified", nsm),
                    Temporal = new PeriodDto()
                    {
                        Name = GetString(owmsCoreNode, "dcterms:temporal/name", nsm),
                        Start = GetDate(owmsCoreNode, "dcterms:temporal/start", nsm),
                        End = GetDate(owmsCoreNode, "dcterms:temporal/end", nsm)
                    }
                };
                qa.Meta.OwmsCore.Title = GetString(owmsCoreNode, "dcterms:title", nsm);

                // OwmsMantel is always created. If the owmsmantel element is missing, it stays
                // empty, with null Contributors, Audiences and Available.
                XmlNode owmsMantelNode = faqNode.SelectSingleNode("vac:meta/vac:owmsmantel", nsm);
                qa.Meta.OwmsMantel = new OwmsMantelDto();
                if (owmsMantelNode != null)
                {
                    XmlNodeList nodes = owmsMantelNode.SelectNodes("dcterms:contributor", nsm);
                    if (nodes != null)
                    {
                        foreach (XmlNode contributorNode in nodes)
                        {
                            // The list is created only when at least one contributor node exists,
                            // so a FAQ without contributors keeps Contributors null in the stored
                            // JSON.
                            if (qa.Meta.OwmsMantel.Contributors == null)
                            {
                                qa.Meta.OwmsMantel.Contributors = new List<AuthorityDto>();
                            }
                            // The contributor name is taken from the resourceIdentifier attribute,
                            // not from the element text.
                            AuthorityDto contributor = new AuthorityDto() { Name = GetString(contributorNode, "@resourceIdentifier", nsm) };
                            qa.Meta.OwmsMantel.Contributors.Add(contributor);
                        }
                    }
                    qa.Meta.OwmsMantel.Available = new PeriodDto()
                    {
                        Name = GetString(owmsMantelNode, "dcterms:available/name", nsm),
                        Start = GetDate(owmsMantelNode, "dcterms:available/start", nsm),
                        End = GetDate(owmsMantelNode, "dcterms:available/end", nsm)
                    };
                    nodes = owmsMantelNode.SelectNodes("dcterms:audience", nsm);
                    if (nodes != null)
                    {
                        foreach (XmlNode audienceNode in nodes)
                        {
                            if (qa.Meta.OwmsMantel.Audiences == null)
                            {
                                qa.Meta.OwmsMantel.Audiences = new List<AudienceDto>();
                            }
                            AudienceDto audience = new AudienceDto() { Label = GetString(audienceNode, ".", nsm) };
                            qa.Meta.OwmsMantel.Audiences.Add(audience);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the related-product and related-question references and one
        /// ChannelQuestionAnswerDto per kanaal element. The related lists are created on the first
        /// matching node even when no entry is added. They can therefore end up null (no nodes) or
        /// empty (only blank identifiers).
        /// </summary>
        private void SetFaqDescriptionDetails(QuestionAnswerDto qa, XmlNode faqNode, XmlNamespaceManager nsm)
        {
            XmlNodeList productNodes = faqNode.SelectNodes("vac:body/vac:verwijzingProduct", nsm);
            if (productNodes != null)
            {
                foreach (XmlNode productNode in productNodes)
                {
                    if (qa.RelatedProducts == null)
                    {
                        qa.RelatedProducts = new List<InformationObjectDto>();
                    }
                    string identifier = GetString(productNode, "@resourceIdentifier", nsm);
                    if (!string.IsNullOrEmpty(identifier))
                    {
                        // Entries without a resourceIdentifier are dropped. The name is the
                        // element's full inner text.
                        qa.RelatedProducts.Add(new InformationObjectDto() { Identifier = identifier, Name = productNode.InnerText });
                    }
                }
            }

            XmlNodeList questionNodes = faqNode.SelectNodes("vac:body/vac:verwijzingVac", nsm);
            if (questionNodes != null)
            {
                foreach (XmlNode questionNode in questionNodes)
                {
                    if (qa.RelatedQuestions == null)
                    {
                        qa.RelatedQuestions = new List<InformationObjectDto>();
                    }
                    string identifier = GetString(questionNode, "@resourceIdentifier", nsm);
                    if (!string.IsNullOrEmpty(identifier))
                    {
                        qa.RelatedQuestions.Add(new InformationObjectDto() { Identifier = identifier, Name = questionNode.InnerText });
                    }
                }
            }

            // Always set, even when empty, so callers can index it without a null check. Indexing
            // an empty list still throws.
            qa.ChannelQuestionAnswers = new List<ChannelQuestionAnswerDto>();
            XmlNodeList channelNodes = faqNode.SelectNodes("vac:body/vac:kanaal", nsm);
            if (channelNodes != null)
            {
                foreach (XmlNode channelNode in channelNodes)
                {
                    ChannelQuestionAnswerDto channelQuestionAnswer = new ChannelQuestionAnswerDto();
                    // Matching here is case-sensitive, unlike the status checks in
                    // SetFaqProperties. An unknown or missing type attribute falls back to
                    // Generic.
                    switch (GetString(channelNode, "@type", nsm))
                    {
                        case "email":
                            channelQuestionAnswer.Channel = ChannelType.Email;
                            break;
                        case "chat":
                            channelQuestionAnswer.Channel = ChannelType.Chat;
                            break;
                        case "balie":
                            channelQuestionAnswer.Channel = ChannelType.Counter;
                            break;
                        case "website":
                            channelQuestionAnswer.Channel = ChannelType.Website;
                            break;
                        case "post":
                            channelQuestionAnswer.Channel = ChannelType.PostalMail;
                            break;
                        case "telefoon":
                            channelQuestionAnswer.Channel = ChannelType.Phone;
                            break;
                        case "sms":
                            channelQuestionAnswer.Channel = ChannelType.Sms;
                            break;
                        default:
                            channelQuestionAnswer.Channel = ChannelType.Generic;
                            break;
                    }

                    // Holds up to two documents, in a fixed order: the answer first, then the
                    // onderwaterantwoord. Each is added only when its text is non-empty, so the
                    // list can be empty.
                    channelQuestionAnswer.Answers = new List<DescriptionDocumentDto>();
                    string answer = GetString(channelNode, "vac:antwoord", nsm);
                    if (!string.IsNullOrEmpty(answer))
                    {
                        DescriptionDocumentDto answerDocument = new DescriptionDocumentDto();
                        answerDocument.Description = answer;
                        answerDocument.Title = "Antwoord";
                        channelQuestionAnswer.Answers.Add(answerDocument);
                    }
                    answer = GetString(channelNode, "vac:onderwaterantwoord", nsm);
                    if (!string.IsNullOrEmpty(answer))
                    {
                        DescriptionDocumentDto underwaterDocument = new DescriptionDocumentDto();
                        underwaterDocument.Description = answer;
                        underwaterDocument.Title = "Onderwater";
                        channelQuestionAnswer.Answers.Add(underwaterDocument);
                    }
                    channelQuestionAnswer.Question = GetString(channelNode, "vac:vraag", nsm);
                    channelQuestionAnswer.QuestionAnswerId = qa.Id;
                    qa.ChannelQuestionAnswers.Add(channelQuestionAnswer);
                }
            }
        }

        private static string GetString(XmlNode node, string xpath, XmlNamespaceManager nsm)
        {
            string result = string.Empty;
            XmlNode selectedNode = node.SelectSingleNode(xpath, nsm);
            if (selectedNode != null)
            {
                result = selectedNode.NodeType == XmlNodeType.Element ? selectedNode.InnerText : selectedNode.Value;
            }
            return result;
        }

        /// <summary>
        /// Parses the selected text as an XML date and converts it to UTC. Empty or unparseable
        /// text gives null, since the parse exception is swallowed.
        /// </summary>
        private static DateTime? GetDate(XmlNode node, string xpath, XmlNamespaceManager nsm)
        {
            DateTime? result = null;
            string value = GetString(node, xpath, nsm);
            if (!string.IsNullOrEmpty(value))
            {
                try
                {
                    result = XmlConvert.ToDateTime(value, XmlDateTimeSerializationMode.Utc);
                }
                catch { }
            }
            return result;
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
