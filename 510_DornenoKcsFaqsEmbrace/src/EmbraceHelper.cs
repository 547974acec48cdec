/*
 * Queries an OpenSearch Atom feed over HTTP and turns its entries into QuestionAnswerDto objects.
 * SearchFaqsByQuery fills the URL template from HandlerSettings, then requests pages until it has
 * counted as many entries as the feed's totalResults, mapping each entry through
 * GetQuestionAnswerDto. GetFaqDetailById reuses that search with the part of an id before '|' and
 * picks the result whose whole Id matches. The helper owns its web client and disposes it.
 */
using Dorneno.Kcs.Faqs.Dtos;
using log4net;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml;

namespace Dorneno.Kcs.Faqs.Embrace
{
    public class EmbraceHelper : IDisposable
    {
        IWebClient _webClient;
        ILog _logger;

        /// <summary>
        /// A null client is replaced by a new KcsWebClient. A client passed in is also disposed by
        /// Dispose, so the caller hands over ownership.
        /// </summary>
        public EmbraceHelper(IWebClient webClient)
        {
            _webClient = webClient ?? new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient();
            _logger = LogManager.GetLogger(typeof(EmbraceHelper));
        }

        public List<QuestionAnswerDto> SearchFaqsByQuery(string query)
        {
            int totalResults;
            return SearchFaqsByQuery(query, out totalResults);
        }

        /// <summary>
        /// totalResults comes back as -1 when the first response lacks totalResults, startIndex or
        /// itemsPerPage, and as 0 when totalResults does not parse. Otherwise it is the feed's
        /// total, which can exceed the list size if a later page has no entries.
        /// </summary>
        public List<QuestionAnswerDto> SearchFaqsByQuery(string query, out int totalResults)
        {
            int page = 0;
            int uptotalItems = 0;
            // -1 means the total is not known yet, which lets the first pass into the loop.
            totalResults = -1;

            List<QuestionAnswerDto> faqslist = new List<QuestionAnswerDto>();
            string url = HandlerSettings.OpenSearchUrl;

            // The query is URL encoded before it is inserted into the URL.
            url = url.Replace("%query%", WebUtility.UrlEncode(query))
                    .Replace("%page%", page.ToString())
                    .Replace("%pageSize%", HandlerSettings.ResultPerResoponse.ToString());

            _webClient.AddEmbraceApiHeader(HandlerSettings.EmbraceApiKey);

            // Example: a total of 45 with page size 20 fetches pages 0, 1 and 2, counting 20, 40
            // and then 45 entries, and breaks once the count meets the total. If page 2 held 20
            // entries, only 5 would be taken, because the inner loop also checks the total.
            while (uptotalItems < totalResults || totalResults == -1)
            {
                _logger.Debug($"Searching FAQ through URL:{url}");
                string xml = _webClient.DownloadString(url);

                // Create xml document.
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(xml);

                // Create name spaces.
                XmlNamespaceManager xmlnsManager = new XmlNamespaceManager(xmlDocument.NameTable);
                xmlnsManager.AddNamespace("atom", "http://www.w3.org/2005/Atom");
                xmlnsManager.AddNamespace("os", "http://a9.com/-/spec/opensearch/1.1/");

                // Get total results.
                XmlNode totalResultNode = xmlDocument.SelectSingleNode("atom:feed/os:totalResults", xmlnsManager);
                XmlNode startIndexNode = xmlDocument.SelectSingleNode("atom:feed/os:startIndex", xmlnsManager);
                XmlNode itemsPerPageNode = xmlDocument.SelectSingleNode("atom:feed/os:itemsPerPage", xmlnsManager);

                // Every successful path below ends in continue or break, so the warning after this
                // block runs only when a node it names is missing. After the first page, a missing
                // totalResults node is accepted because the total is already known.
                if (totalResults != -1 || totalResultNode != null)
                {
                    if (startIndexNode != null && itemsPerPageNode != null)
                    {
                        // The total is parsed only once. On failure, TryParse sets it to 0 before
                        // the break.
                        if (totalResults == -1 && totalResultNode != null && !Int32.TryParse(totalResultNode.InnerText, out totalResults))
                        {
                            _logger.Error("totalResults node does not contain a valid integer value. Cannot continue");
                            break;
                        }

                        int startIndex = -1;
                        int itemsPerPage = -1;
                        if (Int32.TryParse(startIndexNode.InnerText, out startIndex) && Int32.TryParse(itemsPerPageNode.InnerText, out itemsPerPage))
                        {
                            // Get entries.
                            XmlNodeList entryList = xmlDocument.SelectNodes("atom:feed/atom:entry", xmlnsManager);

                            // An empty page stops the search with the entries gathered so far.
                            if (entryList == null || entryList.Count == 0)
                            {
                                _logger.Warn("No entries found in response");
                                break;
                            }

                            for (int i = 0; i < entryList.Count && (uptotalItems < totalResults || totalResults == -1); i++, uptotalItems++)
                            {
                                QuestionAnswerDto questionAnswerDto = GetQuestionAnswerDto(entryList[i], xmlnsManager);

                                if (questionAnswerDto != null)
                                {
                                    questionAnswerDto.Query = query;
                                    faqslist.Add(questionAnswerDto);
                                }
                            }

                            if (uptotalItems == totalResults)
                            {
                                break;
                            }

                            page++;

                            // Rebuilt from the template because the previous page number has
                            // already replaced the %page% marker in url.
                            url = HandlerSettings.OpenSearchUrl;

                            url = url.Replace("%query%", WebUtility.UrlEncode(query))
                                .Replace("%page%", page.ToString())
                                .Replace("%pageSize%", HandlerSettings.ResultPerResoponse.ToString());

                            continue;
                        }
                        else
                        {
                            _logger.Error("startIndex node or itemsPerPage node contains invalid integer value. Cannot continue");
                            break;
                        }
                    }
                }

                _logger.Warn("Result from embrace does not contain totalResults, startIndex or itemsPerPage node. Cannot return results");
                break;
            }

            return faqslist;
        }

        /// <summary>
        /// GetQuestionAnswerDto composes each Id as the title's first word, then '|', then atom:id.
        /// The text before '|' is therefore what gets searched for, and the result whose Id equals
        /// the whole id is returned, or null when none does.
        /// </summary>
        public QuestionAnswerDto GetFaqDetailById(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }

            QuestionAnswerDto document = null;

            //ID format = SD-830-441 Het landschap?|<page url>
            string nummer = id.Split('|')[0];

            // An id starting with '|' leaves nothing to search for; an id without '|' is searched
            // for whole.
            if (string.IsNullOrEmpty(nummer))
            {
                return null;
            }

            int totalItems = 0;
            // A total of -1, from a first response without paging nodes, is treated like no
            // results.
            List<QuestionAnswerDto> faqs = SearchFaqsByQuery(nummer, out totalItems);
            // When the search finds nothing, null is returned.
            if (totalItems > 0)
            {
                document = faqs.FirstOrDefault(x => x.Id == id);
            }

            return document;
        }

        /// <summary>
        /// A missing atom:id, atom:title or atom:content becomes an empty string. Example: title
        /// 'SD-1 Foo' with atom:id 'X' gives Id 'SD-1|X', under one SmartdeskParameters question
        /// and answer; an empty title leaves the Id as 'X'.
        /// </summary>
        private QuestionAnswerDto GetQuestionAnswerDto(XmlNode entry, XmlNamespaceManager nsm)
        {
            if (entry == null)
            {
                return null;
            }

            QuestionAnswerDto document = new QuestionAnswerDto();
            document.Partial = false;
            document.Id = FaqUtility.GetXpathString(entry, "atom:id", nsm);
            document.ChannelQuestionAnswers = new List<ChannelQuestionAnswerDto> { new ChannelQuestionAnswerDto() };
            document.ChannelQuestionAnswers[0].Channel = ChannelType.SmartdeskParameters;
            document.ChannelQuestionAnswers[0].Question = FaqUtility.GetXpathString(entry, "atom:title", nsm);
            document.ChannelQuestionAnswers[0].Answers.Add(new DescriptionDocumentDto());
            document.ChannelQuestionAnswers[0].Answers[0].Description = FaqUtility.GetXpathString(entry, "atom:content", nsm);
            document.ObjectSource = GetType().Namespace;
            if (!string.IsNullOrEmpty(document.ChannelQuestionAnswers[0].Question))
            {
                document.Id = document.ChannelQuestionAnswers[0].Question.Split(' ')[0] + "|" + document.Id;
            }
            document.RelatedEntityFqdn = EntityFqdn.QuestionAnswer;
            return document;
        }

        public void Dispose()
        {
            if (_webClient != null)
            {
                _webClient.Dispose();
            }
            GC.SuppressFinalize(this);
        }
    }
}
