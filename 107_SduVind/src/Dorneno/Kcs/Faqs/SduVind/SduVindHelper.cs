/*
 * Downloads FAQ XML from a URL, turns each vac:vac element into a QuestionAnswerDto, and keeps the
 * results in one static list that every instance and every static method shares. ImportFaqs has to
 * run before the search and lookup methods can find anything. It holds a lock on that list while
 * it appends entries. GetString, GetDate and InnerXml turn XPath lookups into text, nullable UTC
 * dates or raw markup, and they give empty or null for nodes that are missing.
 * SearchFaqsRelatedToQuery filters the list by keywords and returns cloned entries marked partial
 * with their answers removed, while the Id lookups return the cached entries themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Net;
using log4net;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Faqs.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;

namespace Dorneno.Kcs.Faqs.SduVind
{
    public class SduVindHelper : IDisposable
    {
        private ILog _logger = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public SduVindHelper()
        {
            _logger = LogManager.GetLogger(typeof(SduVindHelper));
        }

        /// <summary>
        /// Process-wide cache that every instance shares. Only ImportFaqs fills it, and it appends
        /// without removing anything, so a second import adds entries alongside those already held.
        /// </summary>
        static List<QuestionAnswerDto> questionAnswerDtoList = new List<QuestionAnswerDto>();



        /// <summary>
        ///  search knowledge base FAQ for Query.
        /// </summary>
        /// <param name="query"></param>
        /// <param name="maxResults"></param>
        /// <param name="totalResults"></param>
        /// <returns></returns>
        public static List<QuestionAnswerDto> SearchFaqsRelatedToQuery(string query, int maxResults, out int totalResults)
        {
            // The result is built in three stages: keyword filtering of the cache, trimming to
            // maxResults, then cloning each kept entry into a question-only partial copy.
            List<QuestionAnswerDto> qalist = new List<QuestionAnswerDto>();
            List<QuestionAnswerDto> rows = questionAnswerDtoList;
            // Splitting on a single space always yields at least one element. Consecutive spaces
            // produce empty keywords, and IndexOf matches an empty string at position 0, so those
            // keywords filter nothing out. An empty query therefore keeps every entry whose
            // question can be read.
            string[] keywords = query.Split(' ');
            for (int i = 0; i < keywords.Length; i++)
            {
                string keyword = keywords[i];
                // Each pass narrows the previous result, so an entry survives only if it contains
                // every keyword. Example: for "lost passport", an entry whose question holds
                // "passport" but none of whose searched text holds "lost" is dropped on the second
                // pass.
                rows = rows.FindAll(
                        delegate (QuestionAnswerDto element)
                        {
                            // Only the first channel's question and the first answer's description
                            // are searched, using a case-insensitive ordinal substring match.
                            // Index 0 of Answers is the main answer when one was imported,
                            // otherwise the other answer.
                            return (element.ChannelQuestionAnswers != null && element.ChannelQuestionAnswers.Count > 0 && element.ChannelQuestionAnswers[0].Question.IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0) ||
                            (element.ChannelQuestionAnswers.Count > 0 && element.ChannelQuestionAnswers[0].Answers != null && element.ChannelQuestionAnswers[0].Answers.Count > 0 && element.ChannelQuestionAnswers[0].Answers[0].Description.IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0);
                        }

                );

            }
            // The count is taken before trimming, so callers see how many entries matched in
            // total, not how many are returned.
            totalResults = rows.Count;
            // A negative maxResults such as -1 means no limit. Example: 12 matches with maxResults
            // 5 gives totalResults 12 and removes 7, leaving 5. A maxResults of 0 removes them
            // all.
            if (rows.Count > maxResults && maxResults > -1)
            {
                // Because the loop above always runs at least once, rows is here the new list
                // returned by FindAll rather than the static cache.
                rows.RemoveRange(maxResults, rows.Count - maxResults);
            }
            // Each kept entry is cloned and stamped with the query and Partial = true. Answers is
            // set to null on each channel of the clone, so the caller receives questions only and
            // can fetch full details by Id.
            foreach (QuestionAnswerDto qa in rows.Select(qa => qa.Clone<QuestionAnswerDto>()))
            {
                qa.Query = query;
                qa.Partial = true;
                foreach (var temp in qa.ChannelQuestionAnswers)
                {
                    temp.Answers = null;
                }
                qalist.Add(qa);
            }
            return qalist;
        }

        /// <summary>
        /// This method returns QuestionAnswerDto after matching the Id in the partial query.
        /// The input is in the form of partial QuestionAnswerDto
        /// </summary>
        /// <param name="partialDto"></param>
        /// <returns></returns>
        public static QuestionAnswerDto GetFaqDetailFromPartial(QuestionAnswerDto partialDto)
        {
            // Matches on Id alone and returns the first cached entry with that Id, or null.
            // Because QuestionAnswerDto is a reference type, the caller gets the cached instance
            // itself.
            return questionAnswerDtoList.Find(element => element.Id == partialDto.Id);
        }

        /// <summary>
        /// This method returns QuestionAnswerDto after getting details for a particular FAQ with matching id in local cache
        /// </summary>
        /// <param name="faqId"></param>
        /// <returns></returns>
        public QuestionAnswerDto GetFaqDetailById(string faqId)
        {
            // Same lookup as GetFaqDetailFromPartial, but it takes the Id directly and is called
            // on an instance.
            return questionAnswerDtoList.Find(element => element.Id == faqId);
        }


        /// <summary>
        /// This method returns details of FAQ on the basis of faqId
        /// </summary>
        /// <param name="faqId"></param>
        /// <returns></returns>
        public static List<BaseDto> RelatedSearchFaq(string faqId)
        {
            // Returns a list with zero or one entry. A null or empty faqId, or an Id with no
            // match, gives an empty list.
            List<BaseDto> baseDtoList = new List<BaseDto>();
            if (!string.IsNullOrEmpty(faqId))
            {
                QuestionAnswerDto dto = null;
                if (questionAnswerDtoList != null)
                {
                    dto = questionAnswerDtoList.Find(element => element.Id == faqId);
                    if (dto != null)
                    {
                        baseDtoList.Add(dto);
                    }
                }
            }
            return baseDtoList;
        }

        /// <summary>
        /// Imports FAQs from a given source URL
        /// </summary>
        /// <param name="url"></param>
        public void ImportFaqs(string url)
        {
            _logger.Debug(string.Format("Precaching FAQs through URL: {0}", url));
            // Locking the shared list makes concurrent imports run one after another.
            lock (questionAnswerDtoList)
            {
                var req = (HttpWebRequest)WebRequest.Create(url);
                // A timeout of -1 means the request waits indefinitely for the response.
                req.Timeout = -1;
                XmlDocument doc = new XmlDocument();
                // With no resolver, the XmlDocument does not fetch external resources that the XML
                // refers to.
                doc.XmlResolver = null;
                // The response is disposed once the document has been loaded, which also
                // closes its stream.
                using (WebResponse webResponse = req.GetResponse())
                {
                    doc.Load(webResponse.GetResponseStream());
                }
                _logger.Debug("Done downloading FAQ XML, processing...");

                // The XPath expressions below use these prefixes to match namespaced elements. An
                // unprefixed step such as "name" matches only elements that are in no namespace.
                XmlNamespaceManager namespaceManager = new XmlNamespaceManager(doc.NameTable);
                namespaceManager.AddNamespace("vac", "http://standaarden.overheid.nl/vac/");
                namespaceManager.AddNamespace("dcterms", "http://purl.org/dc/terms/");
                namespaceManager.AddNamespace("overheid", "http://standaarden.overheid.nl/owms/terms/");
                namespaceManager.AddNamespace("overheidvac", "http://standaarden.overheid.nl/vac/terms/");

                // Selects vac:vac elements at any depth, and each one becomes a single dto. If
                // none are found, nothing is added.
                var nodes = doc.SelectNodes("//vac:vac", namespaceManager);
                if (nodes != null)
                {
                    foreach (XmlNode node in nodes)
                    {
                        // GetString returns an empty string when the identifier is missing, so
                        // such an entry is stored with an empty Id.
                        string id = GetString(node, "vac:meta/vac:owmskern/dcterms:identifier", namespaceManager);

                        QuestionAnswerDto dto = new QuestionAnswerDto();
                        dto.Id = id;
                        // Tags each entry with this helper's namespace, the same string the search
                        // handler uses to identify itself.
                        dto.ObjectSource = GetType().Namespace;

                        dto.Meta = new MetadataDto();

                        dto.Meta.DateCheck = GetDate(node, "vac:meta/vac:vacmeta/vac:datumControle", namespaceManager);
                        dto.Meta.Destination = GetString(node, "vac:meta/vac:vacmeta/vac:bestemming", namespaceManager);

                        // The comparison is case-insensitive because of ToUpperInvariant, and
                        // GetString never returns null. A missing or unknown status falls through
                        // to Inactive.
                        switch (GetString(node, "vac:meta/vac:vacmeta/vac:statusRedactie", namespaceManager).ToUpperInvariant())
                        {
                            case "ACTIEF":
                                dto.Meta.EditorialStatus = EditorialStatus.Active;
                                break;
                            case "TE VERWIJDEREN":
                                dto.Meta.EditorialStatus = EditorialStatus.ToBeDeleted;
                                break;
                            default:
                                dto.Meta.EditorialStatus = EditorialStatus.Inactive;
                                break;
                        }

                        // Any typeVAC other than the combination value, including a missing one,
                        // is classed as QOnly.
                        if (GetString(node, "vac:meta/vac:vacmeta/vac:typeVAC", namespaceManager).ToUpperInvariant() == "VRAAG-ANTWOORDCOMBINATIE")
                        {
                            dto.Meta.QuestionType = QuestionType.QuestionAnswerCombination;
                        }
                        else
                        {
                            dto.Meta.QuestionType = QuestionType.QOnly;
                        }

                        dto.Meta.Supplier = GetString(node, "vac:meta/vac:vacmeta/vac:leverancierSysteem", namespaceManager);


                        // The lookups in the OwmsCoreDto initializer below are relative to this
                        // owmskern element.
                        var nodeOwmsKern = node.SelectSingleNode("vac:meta/vac:owmskern", namespaceManager);

                        dto.Meta.OwmsCore = new OwmsCoreDto
                        {
                            Title = GetString(nodeOwmsKern, "dcterms:title", namespaceManager),
                            Language = GetString(nodeOwmsKern, "dcterms:language", namespaceManager),
                            InformationType = new InformationTypeDto { Label = GetString(nodeOwmsKern, "dcterms:type", namespaceManager) },
                            Authority = new AuthorityDto { Name = GetString(nodeOwmsKern, "overheid:authority", namespaceManager) },
                            Creator = new AuthorityDto { Name = GetString(nodeOwmsKern, "dcterms:creator", namespaceManager) },
                            Modified = GetDate(nodeOwmsKern, "dcterms:modified", namespaceManager),
                            Temporal = new PeriodDto
                            {
                                Name = GetString(nodeOwmsKern, "dcterms:temporal/name", namespaceManager),
                                Start = GetDate(nodeOwmsKern, "dcterms:temporal/start", namespaceManager),
                                End = GetDate(nodeOwmsKern, "dcterms:temporal/end", namespaceManager)
                            }
                        };
                        dto.Meta.OwmsCore.Title = GetString(nodeOwmsKern, "dcterms:title", namespaceManager);

                        // The owmsmantel element is optional. When it is absent, OwmsMantel stays
                        // an empty dto whose Contributors, Audiences and Available are left unset.
                        var nodeOwmsMantel = node.SelectSingleNode("vac:meta/vac:owmsmantel", namespaceManager);
                        dto.Meta.OwmsMantel = new OwmsMantelDto();

                        if (nodeOwmsMantel != null)
                        {
                            var nodes2 = nodeOwmsMantel.SelectNodes("dcterms:contributor", namespaceManager);
                            if (nodes2 != null)
                            {
                                foreach (XmlNode n in nodes2)
                                {
                                    // The list is created on the first contributor only, so
                                    // Contributors stays null when there are none.
                                    if (dto.Meta.OwmsMantel.Contributors == null)
                                    {
                                        dto.Meta.OwmsMantel.Contributors = new List<AuthorityDto>();
                                    }
                                    // "@resourceIdentifier" selects an attribute, so GetString
                                    // returns the attribute's Value.
                                    AuthorityDto temp = new AuthorityDto { Name = GetString(n, "@resourceIdentifier", namespaceManager) };
                                    dto.Meta.OwmsMantel.Contributors.Add(temp);
                                }
                            }

                            dto.Meta.OwmsMantel.Available = new PeriodDto
                            {
                                Name = GetString(nodeOwmsMantel, "dcterms:available/name", namespaceManager),
                                Start = GetDate(nodeOwmsMantel, "dcterms:available/start", namespaceManager),
                                End = GetDate(nodeOwmsMantel, "dcterms:available/end", namespaceManager)
                            };
                            nodes2 = nodeOwmsMantel.SelectNodes("dcterms:audience", namespaceManager);
                            if (nodes2 != null)
                            {
                                foreach (XmlNode n in nodes2)
                                {
                                    if (dto.Meta.OwmsMantel.Audiences == null)
                                    {
                                        dto.Meta.OwmsMantel.Audiences = new List<AudienceDto>();
                                    }
                                    // "." selects the audience element itself, so its label is
                                    // that element's InnerText.
                                    AudienceDto temp = new AudienceDto { Label = GetString(n, ".", namespaceManager) };
                                    dto.Meta.OwmsMantel.Audiences.Add(temp);
                                }
                            }
                        }

                        var nodes3 = node.SelectNodes("vac:body/vac:verwijzingProduct", namespaceManager);
                        if (nodes3 != null)
                        {
                            foreach (XmlNode n in nodes3)
                            {
                                // The list is created as soon as a reference element exists, even
                                // if its identifier is empty and it is skipped below.
                                // RelatedProducts can therefore be empty rather than null.
                                if (dto.RelatedProducts == null)
                                {
                                    dto.RelatedProducts = new List<InformationObjectDto>();
                                }
                                string productId = GetString(n, "@resourceIdentifier", namespaceManager);
                                if (!string.IsNullOrEmpty(productId))
                                {
                                    InformationObjectDto info = new InformationObjectDto { Identifier = productId, Name = n.InnerText };
                                    dto.RelatedProducts.Add(info);
                                }
                            }
                        }

                        var nodes4 = node.SelectNodes("vac:body/vac:verwijzingVac", namespaceManager);
                        if (nodes4 != null)
                        {
                            foreach (XmlNode n in nodes4)
                            {
                                // Same rule as for related products: the list exists once any
                                // verwijzingVac element is seen, and only entries with a non-empty
                                // resourceIdentifier are added.
                                if (dto.RelatedQuestions == null)
                                {
                                    dto.RelatedQuestions = new List<InformationObjectDto>();
                                }
                                string questionId = GetString(n, "@resourceIdentifier", namespaceManager);
                                if (!string.IsNullOrEmpty(questionId))
                                {
                                    InformationObjectDto info = new InformationObjectDto { Identifier = questionId, Name = n.InnerText };
                                    dto.RelatedQuestions.Add(info);
                                }
                            }
                        }

                        // ChannelQuestionAnswers is always non-null on imported entries, even when
                        // there are no kanaal elements.
                        dto.ChannelQuestionAnswers = new List<ChannelQuestionAnswerDto>();
                        var nodes5 = node.SelectNodes("vac:body/vac:kanaal", namespaceManager);
                        if (nodes5 != null)
                        {
                            foreach (XmlNode n in nodes5)
                            {
                                ChannelQuestionAnswerDto qa = new ChannelQuestionAnswerDto();

                                // Unlike the status switch, this match is case-sensitive. A
                                // missing type or any other value becomes Generic.
                                switch (GetString(n, "@type", namespaceManager))
                                {
                                    case "email":
                                        qa.Channel = ChannelType.Email;
                                        break;
                                    case "chat":
                                        qa.Channel = ChannelType.Chat;
                                        break;
                                    case "balie":
                                        qa.Channel = ChannelType.Counter;
                                        break;
                                    case "website":
                                        qa.Channel = ChannelType.Website;
                                        break;
                                    case "post":
                                        qa.Channel = ChannelType.PostalMail;
                                        break;
                                    case "telefoon":
                                        qa.Channel = ChannelType.Phone;
                                        break;
                                    case "sms":
                                        qa.Channel = ChannelType.Sms;
                                        break;
                                    default:
                                        qa.Channel = ChannelType.Generic;
                                        break;
                                }
                                // At most two answers are stored, in this order: the main answer
                                // first, then the second one. Search reads only index 0.
                                qa.Answers = new List<DescriptionDocumentDto>();
                                string answer = GetString(n, "vac:antwoord", namespaceManager);
                                if (!string.IsNullOrEmpty(answer))
                                {
                                    DescriptionDocumentDto dd = new DescriptionDocumentDto();
                                    dd.Description = answer;
                                    dd.Title = "Antwoord";
                                    qa.Answers.Add(dd);
                                }

                                answer = GetString(n, "vac:onderwaterantwoord", namespaceManager);
                                if (!string.IsNullOrEmpty(answer))
                                {
                                    DescriptionDocumentDto dd = new DescriptionDocumentDto();
                                    dd.Description = answer;
                                    dd.Title = "Onderwater";
                                    qa.Answers.Add(dd);
                                }

                                // The question keeps its inner markup through InnerXml, whereas
                                // the answers are stored as plain InnerText.
                                qa.Question = InnerXml(n, "vac:vraag", namespaceManager);
                                qa.QuestionAnswerId = dto.Id;
                                dto.ChannelQuestionAnswers.Add(qa);
                            }
                        }
                        // Each entry is appended even if an entry with the same Id already exists.
                        // Lookups by Id return the earliest one.
                        questionAnswerDtoList.Add(dto);
                    }
                }
            }
            // The logged count covers the whole cache, including entries from earlier imports.
            _logger.Debug(string.Format("Done caching SDU FAQ's, cached {0} items", questionAnswerDtoList.Count));

        }

        // obtains the InnerXml text stored in a specific XML-node
        private static string InnerXml(XmlNode node, string xpath, XmlNamespaceManager nsm)
        {
            string result = string.Empty;
            // A missing node gives an empty string rather than null.
            XmlNode child = node.SelectSingleNode(xpath, nsm);
            if (child != null)
            {
                result = child.InnerXml;
            }
            return result;
        }

        // obtains the date of a XML-node
        private static DateTime? GetDate(XmlNode node, string xpath, XmlNamespaceManager nsm)
        {
            DateTime? result = null;
            string dateValue = GetString(node, xpath, nsm);
            if (!string.IsNullOrEmpty(dateValue))
            {
                try
                {
                    // In Utc mode the parsed value is converted to UTC. Text that cannot be parsed
                    // is caught, and the method returns null.
                    result = XmlConvert.ToDateTime(dateValue, XmlDateTimeSerializationMode.Utc);
                }
                catch { } // silently fail
            }
            return result;
        }

        // obtains the value of a XML-node
        private static string GetString(XmlNode node, string xpath, XmlNamespaceManager nsm)
        {
            string result = string.Empty;
            XmlNode nod = node.SelectSingleNode(xpath, nsm);
            if (nod != null)
            {
                // For an element the value is the concatenated text of its descendants. For an
                // attribute or another kind of node it is the node's Value. A missing node gives
                // an empty string, never null.
                result = nod.NodeType == XmlNodeType.Element ? nod.InnerText : nod.Value;
            }
            return result;
        }

        public void Dispose()
        {
            // No resources are released here; the method only suppresses finalization.
            GC.SuppressFinalize(this);
        }
    }

}
