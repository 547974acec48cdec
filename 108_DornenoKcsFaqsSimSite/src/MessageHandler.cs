/*
 * Answers a bus request that lists related objects: for each object whose source matches this
 * handler's namespace, it fetches the full question-and-answer detail and sends the results back
 * to the request's return address in batches, with a search-started notification before them and a
 * search-completed notification after. The handler does its lookups through the helper class
 * below. The helper builds request URLs from configured templates by substituting the id, query
 * and customer id, downloads Atom/OpenSearch XML through a web client, and maps feed entries into
 * question-answer DTOs, optionally shaping answer bodies with configured XSLT. A flag on the
 * handler makes sure a completed notification is only sent after a started one.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using Dorneno.Kcs.Faqs.Messages;
using Dorneno.Kcs.Faqs.Dtos;
using Dorneno.Kcs.Core.Resources;
using System.Xml;
using System.Globalization;

namespace Dorneno.Kcs.Faqs.SimSite
{
    /// <summary>
    /// Rebus handler for SearchRelatedFaqToNative; every outgoing message goes to the request's
    /// ReturnAddress through AldevikBus.Send.
    /// </summary>
    public class SearchRelatedToNativeHandler : IHandleMessages<SearchRelatedFaqToNative>
    {
        private readonly IBus _bus;
        private ILog _logger;
        public IBus Bus => _bus;
        /// <summary>
        /// Set when a started notification goes out and cleared when the matching completed
        /// notification goes out; the completed notification is skipped while this is false.
        /// </summary>
        private bool isSearchStartedMessageSent = false;

        public SearchRelatedToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedToNativeHandler));
        }

        /// <summary>
        /// Does nothing for a null or empty object list, so no notifications are sent in that case.
        /// On any exception it logs, sends a business exception message, and then sends a completed
        /// notification, but only if the started notification had already been sent.
        /// </summary>
        public async Task Handle(SearchRelatedFaqToNative message)
        {
            try
            {

                if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedFaq(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                if (Bus != null)
                {
                    // The exception is wrapped into a FaqBusinessExceptionMessage built from the
                    // incoming request, so the caller gets an error reply instead of just silence.
                    BusinessExceptionMessage msg = ExceptionTransmitter.GetMessageUsingException<FaqBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, message.ReturnAddress, msg);
                    // If the failure came after the started notification, this closes the
                    // started/completed pair; if it came before the flag was set, nothing is sent
                    // here.
                    await SendSearchCompletedNotification(message);
                   
                }
                    
            }
        }

        /// <summary>
        /// Collects one detail DTO per matching item by calling GetFaqDetailById; items from other
        /// sources and null results are skipped. A response is only sent when at least one DTO was
        /// found; otherwise the request gets only the started and completed notifications.
        /// </summary>
        private async Task SearchRelatedFaq(SearchRelatedFaqToNative message)
        {
            List<QuestionAnswerDto> questionAnswerDtoList = new List<QuestionAnswerDto>();
            // The helper is created without a web client, so its methods fall back to creating one
            // themselves; the using block disposes the helper once the loop is done.
            using (SimSiteHelper handlerLogic = new SimSiteHelper(null))
            {

                foreach (var item in message.SearchRelatedObjectList)
                {

                    // The source must equal this class's namespace, ignoring case; for example
                    // "dorneno.kcs.faqs.simsite" matches, while a null or empty source never does.
                    if (!string.IsNullOrEmpty(item.ObjectSource) && string.Compare(item.ObjectSource, this.GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        QuestionAnswerDto dto = handlerLogic.GetFaqDetailById(item.ObjectId);
                        if (dto != null)
                        {
                            questionAnswerDtoList.Add(dto);
                        }
                    }
                }
            }

            if (questionAnswerDtoList.Count > 0)
            {
                _logger.Debug("No. of faq " + questionAnswerDtoList.Count);
                // ConvertAll upcasts each element because SendResponseMessage and the response
                // DtoList work with BaseDto.
                await this.SendResponseMessage(questionAnswerDtoList.ConvertAll(x => (BaseDto)x), message);
            }
            else
            {
                _logger.Debug("No. of faq is 0 ");
            }
        }

        /// <summary>
        /// The list is divided by the Split extension using HandlerSettings.ResultPerResponse, and
        /// one SearchRelatedResponse is sent for each sublist, in order.
        /// </summary>
        private async Task SendResponseMessage(List<BaseDto> questionAnswerDtoList, SearchRelatedFaqToNative requestMessage)
        {

            List<List<BaseDto>> searchRelatedResultList = questionAnswerDtoList.Split(HandlerSettings.ResultPerResponse);
            foreach (List<BaseDto> resultList in searchRelatedResultList)
            {
                // Starts from a response instantiated from the request, then sets the identifying
                // and routing fields explicitly.
                SearchRelatedResponse facetResponse = new SearchRelatedResponse().InstantiateFrom(requestMessage);
                facetResponse.Handler = this.GetType().FullName;
                // The correlation id comes from the Rebus message context of the message now being
                // handled, so this method only works inside message handling.
                facetResponse.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
                facetResponse.SessionId = requestMessage.SessionId;
                facetResponse.UniqueId = requestMessage.UniqueId;
                facetResponse.DtoList = resultList;
                facetResponse.UserId = requestMessage.UserId;
                facetResponse.UICulture = requestMessage.UICulture;
                facetResponse.ResponseEntityType = EntityFqdn.QuestionAnswer;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, facetResponse);
            }
        }

        /// <summary>
        /// Builds the started notification with the same handler name, content type, correlation id
        /// and UniqueId that the completed notification will use.
        /// </summary>
        private async Task SendSearchStartedNotification(SearchRelatedFaqToNative requestMessage)
        {
            SearchStarted distinctItemStarted = new SearchStarted()
            {
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.QuestionAnswer,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = requestMessage.UniqueId
            };

            SearchStarted response = distinctItemStarted.InstantiateFrom(requestMessage);
            // The flag is set before the send, so if the send throws, the catch in Handle still
            // sends the completed notification.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, response);
        }

        /// <summary>
        /// Sends only if a started notification is outstanding, and clears the flag first so each
        /// started notification is matched by at most one completed notification.
        /// </summary>
        private async Task SendSearchCompletedNotification(SearchRelatedFaqToNative requestMessage)
        {
            if (isSearchStartedMessageSent)
            {
                SearchCompleted distinctItemCompleted = new SearchCompleted()
                {
                    Handler = this.GetType().FullName,
                    ContentType = EntityFqdn.QuestionAnswer,
                    MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                    UniqueId = requestMessage.UniqueId
                };

                SearchCompleted response = distinctItemCompleted.InstantiateFrom(requestMessage);
                isSearchStartedMessageSent = false; 
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, response);
            }
        }
    }
    /// <summary>
    /// Fetches and parses FAQ feeds over HTTP. When no web client was passed in, each public fetch
    /// method assigns one before downloading; Dispose disposes whatever client is held.
    /// </summary>
    public class SimSiteHelper : IDisposable
    {
        private IWebClient _webClient;
        private ILog _logger;

        public SimSiteHelper(IWebClient webClient)
        {
            _webClient = webClient;
            _logger = LogManager.GetLogger(typeof(SimSiteHelper));
        }

        /// <summary>
        /// A maxResults of -1 means no limit; the total count is thrown away.
        /// </summary>
        public List<QuestionAnswerDto> SearchFaqsByQuery(string query)
        {
            int totalResults;
            return this.SearchFaqsByQuery(query, -1, out totalResults);
        }

        /// <summary>
        /// Pages through the search feed. Each page is downloaded and its totalResults, startIndex
        /// and itemsPerPage are read, each entry is mapped to a partial DTO tagged with the query,
        /// and the next page is requested with start=startIndex+itemsPerPage. The loop stops on a
        /// missing or non-numeric paging node, on a missing entry list, or when the entries counted
        /// so far fall short of startIndex+itemsPerPage.
        /// </summary>
        public List<QuestionAnswerDto> SearchFaqsByQuery(string query, int maxResults, out int totalResults)
        {
            List<QuestionAnswerDto> faqs = new List<QuestionAnswerDto>();
            string url = HandlerSettings.OpenSearchUrl;
            // A null query is sent as empty, and the query is percent-escaped so that spaces and
            // reserved characters survive in the URL.
            url = url.Replace("%q%", Uri.EscapeDataString(query ?? string.Empty));
            url = url.Replace("%customerid%", HandlerSettings.CustomerId); 
            IWebClient webClient;

            bool disposeWebClient = _webClient == null;
            if (disposeWebClient)
            {
                using (webClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient())
                {
                    _webClient = webClient;
                }
            }

            int nResultsFound = 0;
            totalResults = -1;
            // -1 works as a sentinel in both tests: for maxResults it means unlimited, and for
            // totalResults it means not yet read from a feed.
            while ((nResultsFound < maxResults || maxResults == -1) && (nResultsFound < totalResults || totalResults == -1))
            {
                _logger.Debug("Searching FAQ through URL:" + url);
                string result = _webClient.DownloadString(url);

                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(result);
                XmlNamespaceManager nsm = new XmlNamespaceManager(xmlDocument.NameTable);
                nsm.AddNamespace("atom", "http://www.w3.org/2005/Atom");
                nsm.AddNamespace("os", "http://a9.com/-/spec/opensearch/1.1/");

                XmlNode totalResultsNode = xmlDocument.SelectSingleNode("atom:feed/os:totalResults", nsm);
                XmlNode startIndexNode = xmlDocument.SelectSingleNode("atom:feed/os:startIndex", nsm);
                XmlNode itemsPerPageNode = xmlDocument.SelectSingleNode("atom:feed/os:itemsPerPage", nsm);
                // The first page has to carry totalResults; without it no results are returned.
                if (totalResults == -1 && totalResultsNode == null)
                {   
                    _logger.Warn("Result from iXperion does not contain totalResults, startIndex or itemsPerPage node. Cannot return results");
                    break;
                }
                if (startIndexNode == null || itemsPerPageNode == null)
                {
                    _logger.Warn("Result from iXperion does not contain totalResults, startIndex or itemsPerPage node. Cannot return results");
                    break;
                }
                // totalResults is only parsed while it is still -1.
                if (totalResults == -1 && !int.TryParse(totalResultsNode.InnerText, out totalResults))
                {
                    _logger.Error("totalResults node does not contain a valid integer value. Cannot continue");
                    break;
                }
                int startIndex = -1;
                int itemsPerPage = -1;
                if (!int.TryParse(startIndexNode.InnerText, out startIndex) || !int.TryParse(itemsPerPageNode.InnerText, out itemsPerPage))
                {
                    _logger.Error("startIndex node or itemsPerPage node contains invalid integer value. Cannot continue");
                    break;
                }
                totalResults = -1;
                XmlNodeList entryNodes = xmlDocument.SelectNodes("atom:feed/atom:entry", nsm);

                if (entryNodes == null)
                {
                    _logger.Warn("No entries found in response");
                    break;
                }

                // nResultsFound goes up for every entry examined, including entries that map to
                // null, so the count stays in step with positions in the feed.
                for (int i = 0; i < entryNodes.Count && (nResultsFound < maxResults || maxResults == -1) && (nResultsFound < totalResults || totalResults == -1); ++i, ++nResultsFound)
                {
                    QuestionAnswerDto faq = GetQuestionAnswerDto(entryNodes[i], nsm);
                    if (faq != null)
                    {
                        faq.Query = query;
                        faqs.Add(faq);
                    }
                }

                // Example: with startIndex 0 and itemsPerPage 10, a full page leaves nResultsFound
                // at 10, so the loop continues with start=10; a page of 7 entries leaves 7, which
                // is less than 10, so the loop stops.
                if (nResultsFound < startIndex + itemsPerPage)
                    break;

                url = HandlerSettings.OpenSearchUrl;
                url = url.Replace("%q%", Uri.EscapeDataString(query ?? string.Empty));
                url = url.Replace("%customerid%", HandlerSettings.CustomerId);
                // The invariant culture keeps the start number free of culture-specific
                // formatting.
                url = url + "&start=" + Convert.ToString(startIndex + itemsPerPage, CultureInfo.InvariantCulture);
            }
            // When a limit was given, the reported total is the limit itself, not the feed's count
            // or the number of DTOs returned.
            if (maxResults > -1)
            {
                totalResults = maxResults;
            }
            return faqs;
        }

        /// <summary>
        /// Call faq XML to generate answer body
        /// </summary>
        public QuestionAnswerDto GetFaqDetailFromPartial(QuestionAnswerDto partialDto)
        {
            // A null input is returned as null without any download.
            if (partialDto != null)
            {
                string Url;

                bool disposeWebClient = _webClient == null;
                if (disposeWebClient)
                {
                    using (var Web = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient())
                    {
                        _webClient = Web;
                    }

                }

                Url = HandlerSettings.XmlUrl.Replace("%id%", partialDto.Id);
                Url = Url.Replace("%customerid%", HandlerSettings.CustomerId);
                string Xml = _webClient.DownloadString(Url);
                // The euro sign is replaced with its numeric character reference before the XML is
                // parsed.
                Xml = Xml.Replace("€", "&#8364;");
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(Xml);
                XmlNamespaceManager nsm = new XmlNamespaceManager(xmlDocument.NameTable);
                nsm.AddNamespace("atom", "http://www.w3.org/2005/Atom");
                nsm.AddNamespace("os", "http://a9.com/-/spec/opensearch/1.1/");
                // The entry is looked up as a direct child of the document element; if it is
                // missing, the title lookup below gets a null node.
                XmlNode entryNode = xmlDocument.DocumentElement.SelectSingleNode("atom:entry", nsm);

                // Any existing channel data is replaced by a single Generic channel that holds the
                // question and all the answers built below.
                partialDto.ChannelQuestionAnswers = new List<ChannelQuestionAnswerDto>();
                partialDto.ChannelQuestionAnswers.Add(new ChannelQuestionAnswerDto());
                partialDto.ChannelQuestionAnswers[0].Channel = ChannelType.Generic;

                partialDto.ChannelQuestionAnswers[0].Question = FaqUtility.GetXpathString(entryNode, "atom:title", nsm);

                partialDto.ChannelQuestionAnswers[0].Answers = new List<DescriptionDocumentDto>();
                string entryContentXml = string.Empty;
                // Without an entry node, an empty string goes through namespace removal and the
                // transforms.
                if (entryNode != null)
                {
                    entryContentXml = entryNode.OuterXml;
                }
                entryContentXml = FaqUtility.RemoveNamespaces(entryContentXml);
                _logger.Debug("Xml Details after removing namespace:" + entryContentXml);
                // Each non-empty Description element in the XSLT output becomes its own public
                // answer, wrapped in an html/body shell; an XML declaration is put in front of the
                // output so that it can be parsed as a document.
                if (!string.IsNullOrEmpty(HandlerSettings.Xslt))
                {
                    string strResult = StringFunctions.Transform(HandlerSettings.Xslt, entryContentXml);
                    if (!string.IsNullOrEmpty(strResult))
                    {
                        strResult = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>" + strResult;
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(strResult);
                        XmlNodeList nodes = doc.SelectNodes("//Description");
                        if (nodes != null && nodes.Count > 0)
                        {
                            foreach (XmlNode node in nodes)
                            {
                                if (!string.IsNullOrEmpty(node.InnerText))
                                {
                                    DescriptionDocumentDto description = new DescriptionDocumentDto();
                                    string desc = "<html><body>" + node.InnerText + "</body></html>";
                                    description.Description = desc;
                                    description.Title = "Antwoord";
                                    partialDto.ChannelQuestionAnswers[0].Answers.Add(description);
                                }
                            }
                        }
                    }
                }

                // The text result of the internal XSLT becomes one extra answer marked internal
                // and titled with the "InternMemo" resource.
                if (!string.IsNullOrEmpty(HandlerSettings.InternalXslt))
                {
                    string strInternalResult = StringFunctions.TransformToText(HandlerSettings.InternalXslt, entryContentXml);
                    if (!string.IsNullOrEmpty(strInternalResult))
                    {
                        strInternalResult = "<html><body>" + strInternalResult + "</body></html>";
                        DescriptionDocumentDto description = new DescriptionDocumentDto()
                        {
                            IsInternal = true,
                            Title = Resources.ToString("InternMemo"),
                            Description = strInternalResult
                        };
                        partialDto.ChannelQuestionAnswers[0].Answers.Add(description);
                    }
                }

               
                // The link is read from the raw download, under feed/entry/link, not from the
                // namespace-stripped entry.
                string entryLink = GetFaqSourceLink(Xml);
                if (!string.IsNullOrEmpty(entryLink))
                {
                    partialDto.SourceApplicationDeeplink = entryLink;
                    // The reference answer, which holds the link and is marked internal, is only
                    // added when neither transform produced an answer.
                    if(partialDto.ChannelQuestionAnswers[0].Answers.Count == 0)
                    {
                        DescriptionDocumentDto description = new DescriptionDocumentDto();
                        description.Title = Resources.ToString("References");
                        description.Description = "<p> <a href='" + entryLink + "'>Verwijzingen</a></p>";
                        partialDto.ChannelQuestionAnswers[0].Answers.Add(description);
                        partialDto.ChannelQuestionAnswers[0].Answers[0].IsInternal = true;
                    }
                    
                }
                // The DTO is marked complete and tagged with this class's namespace as its source.
                partialDto.Partial = false;
                partialDto.ObjectSource = GetType().Namespace; ;
            }
            return partialDto;
        }

        /// <summary>
        /// Returns the href of the first feed/entry/link element, or an empty string when there is
        /// no XML, no link node or no href. Parse errors are logged and swallowed, so the caller
        /// also gets an empty string in that case.
        /// </summary>
        private string GetFaqSourceLink(string xml)
        {
            string entryLink = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(xml))
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.LoadXml(xml);
                    XmlNamespaceManager nsm = new XmlNamespaceManager(xmlDocument.NameTable);
                    nsm.AddNamespace("atom", "http://www.w3.org/2005/Atom");
                    nsm.AddNamespace("os", "http://a9.com/-/spec/opensearch/1.1/");

                    XmlNode entryLinkNode = xmlDocument.SelectSingleNode("atom:feed/atom:entry/atom:link", nsm);

                    if (entryLinkNode != null && entryLinkNode.Attributes != null)
                    {
                        if (entryLinkNode.Attributes.Count > 0 && entryLinkNode.Attributes["href"] != null && entryLinkNode.Attributes["href"].Value != null)
                        {
                            entryLink = entryLinkNode.Attributes["href"].Value.ToString();
                            _logger.Debug("Found source link:" + entryLink);
                        }
                        else
                        {
                            _logger.Debug("No link data found");
                        }
                    }
                    else
                    {
                        _logger.Debug("No link node found");
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return entryLink;
        }

        /// <summary>
        /// Downloads the entry by id. The feed/entry/title text is used as the Question, the Xslt
        /// text output of the whole download as the first answer, and, when InternalXslt is set,
        /// its output as a second answer marked internal.
        /// </summary>
        public QuestionAnswerDto GetFaqDetailById(string faqId)
        {
            QuestionAnswerDto dto = new QuestionAnswerDto();

            IWebClient webClient;
            bool disposeWebClient = _webClient == null;
            if (disposeWebClient)
            {
                using (webClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient())
                {
                    _webClient = webClient;
                }
            }

            string Url = HandlerSettings.XmlUrl.Replace("%id%", faqId);
            Url = Url.Replace("%customerid%", HandlerSettings.CustomerId);

            string XML = _webClient.DownloadString(Url);
            string Answer = "";
            // An empty download leaves the question empty, but the XSLT transforms below still run
            // on it.
            if (!string.IsNullOrEmpty(XML))
            {
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(XML);
                XmlNamespaceManager nsm = new XmlNamespaceManager(xmlDocument.NameTable);
                nsm.AddNamespace("atom", "http://www.w3.org/2005/Atom");
                nsm.AddNamespace("os", "http://a9.com/-/spec/opensearch/1.1/");
                XmlNode titleNode = xmlDocument.SelectSingleNode("atom:feed/atom:entry/atom:title", nsm);
                if (titleNode != null)
                {
                    Answer = titleNode.InnerText;
                }
            }

            dto.Id = faqId;
            // FAQ from Simsite comes already as Answer so strip out the XML part
            string Jan = StringFunctions.TransformToText(HandlerSettings.Xslt, XML);
            // In this method the euro sign becomes the named entity, unlike the numeric reference
            // used in GetFaqDetailFromPartial.
            Jan = Jan.Replace("€", "&euro;");

            dto.ChannelQuestionAnswers = new List<ChannelQuestionAnswerDto>();
            dto.ChannelQuestionAnswers.Add(new ChannelQuestionAnswerDto());
            dto.ChannelQuestionAnswers[0].Answers = new List<DescriptionDocumentDto>();
            dto.ChannelQuestionAnswers[0].Answers.Add(new DescriptionDocumentDto());
            dto.ChannelQuestionAnswers[0].Answers[0].Description = Jan;

            if (HandlerSettings.InternalXslt.Length > 0)
            {
                string Jan2 = StringFunctions.TransformToText(HandlerSettings.InternalXslt, XML);
                Jan2 = Jan2.Replace("€", "&euro;");
                dto.ChannelQuestionAnswers[0].Answers.Add(new DescriptionDocumentDto());
                dto.ChannelQuestionAnswers[0].Answers[1].Description = Jan2;
                dto.ChannelQuestionAnswers[0].Answers[1].IsInternal = true;

                // Partial and ObjectSource are only set on this branch, so without an InternalXslt
                // the DTO keeps their default values.
                dto.Partial = false;
                dto.ObjectSource = GetType().Namespace;
            }
            dto.ChannelQuestionAnswers[0].Question = Answer;
            return dto;
        }

        /// <summary>
        /// Maps one feed entry to a partial DTO that holds only its id and title under a Generic
        /// channel; a null entry gives null.
        /// </summary>
        private QuestionAnswerDto GetQuestionAnswerDto(XmlNode entry, XmlNamespaceManager nsm)
        {
            if (entry == null)
            {
                return null;
            }

            QuestionAnswerDto dto = new QuestionAnswerDto();
            dto.Partial = true;
            dto.Id = FaqUtility.GetXpathString(entry, "atom:id", nsm);

            dto.ChannelQuestionAnswers = new List<ChannelQuestionAnswerDto>();
            dto.ChannelQuestionAnswers.Add(new ChannelQuestionAnswerDto());
            dto.ChannelQuestionAnswers[0].Channel = ChannelType.Generic;
            dto.ChannelQuestionAnswers[0].Question = FaqUtility.GetXpathString(entry, "atom:title", nsm);

            dto.ObjectSource = GetType().Namespace;
            dto.RelatedEntityFqdn = EntityFqdn.QuestionAnswer;
            return dto;
        }

        /// <summary>
        /// Returns an empty list for a null or empty id. Otherwise it returns exactly one partial
        /// DTO with that id, whose question is the title of the first feed entry, or left unset
        /// when the feed has no entries.
        /// </summary>
        public List<BaseDto> RelatedSearchFaq(string faqId)
        {
            List<BaseDto> faqs = new List<BaseDto>();
            if (string.IsNullOrEmpty(faqId))
            {
                return faqs;
            }

            IWebClient webClient;
            bool disposeWebClient = _webClient == null;
            if (disposeWebClient)
            {
                using (webClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient())
                {
                    _webClient = webClient;
                }
            }

            string Url = HandlerSettings.XmlUrl.Replace("%id%", faqId);
            Url = Url.Replace("%customerid%", HandlerSettings.CustomerId);

            string Xml = _webClient.DownloadString(Url);
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(Xml);
            QuestionAnswerDto dto = new QuestionAnswerDto();
            XmlNamespaceManager nsm = new XmlNamespaceManager(xmlDocument.NameTable);
            nsm.AddNamespace("atom", "http://www.w3.org/2005/Atom");
            nsm.AddNamespace("os", "http://a9.com/-/spec/opensearch/1.1/");

            dto.Partial = true;
            dto.Id = faqId;
            dto.ChannelQuestionAnswers = new List<ChannelQuestionAnswerDto>();
            dto.ChannelQuestionAnswers.Add(new ChannelQuestionAnswerDto());
            dto.ChannelQuestionAnswers[0].Channel = ChannelType.Generic;

            XmlNodeList entryNodes = xmlDocument.SelectNodes("atom:feed/atom:entry", nsm);
            if (entryNodes != null)
            {
                _logger.Debug("count to faq question is " + entryNodes.Count);
            }


            if (entryNodes != null && entryNodes.Count > 0)
            {

                dto.ChannelQuestionAnswers[0].Question = FaqUtility.GetXpathString(entryNodes[0], "atom:title", nsm);
                _logger.Debug("Value of question answer " + dto.ChannelQuestionAnswers[0].Question);
            }

            dto.ObjectSource = GetType().Namespace;
            dto.RelatedEntityFqdn = EntityFqdn.QuestionAnswer;
            faqs.Add(dto);

            return faqs;
        }

        /// <summary>
        /// Disposes the held web client, whether it was passed in or assigned by one of the fetch
        /// methods.
        /// </summary>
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
