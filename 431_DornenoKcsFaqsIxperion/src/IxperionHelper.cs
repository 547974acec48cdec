/*
 * Talks to an OpenSearch-style FAQ service that answers in XML. A search returns an Atom feed that
 * is read page by page into partial question-answer objects. A detail lookup fetches one item's
 * XML page and turns it into full answers through the configured XSLT stylesheets. URL templates
 * come from HandlerSettings, with the query or id escaped into their placeholders. Each public
 * method opens its own KcsWebClient and parses with the atom and os namespace prefixes, so an
 * instance keeps only its logger between calls. Search results carry Partial set to true, and
 * GetFaqDetailFromPartial fills in the answers and clears that flag.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Faqs.Dtos;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using log4net;

namespace Dorneno.Kcs.Faqs.Ixperion
{
    class IxperionHelper : IDisposable
    {
        private ILog _logger;
        /// <summary>
        /// IxperionHelper constructor
        /// </summary>
        public IxperionHelper()
        {
            _logger = LogManager.GetLogger(typeof(IxperionHelper));
        }

        /// <summary>
        /// Searches all Faqs Related To Query.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <param name="maxResults">The maximum results.</param>
        /// <param name="totalResults">The total results.</param>
        /// <returns></returns>
        public List<QuestionAnswerDto> SearchFaqsRelatedToQuery(string query, int maxResults, out int totalResults)
        {
            List<QuestionAnswerDto> result = new List<QuestionAnswerDto>();
            string url = HandlerSettings.OpenSearchUrl;

            // EscapeUrlValue percent-encodes the query, so "a b&c" becomes "a%20b%26c". A null
            // query gives a null replacement, which string.Replace treats as removing %Q%.
            url = url.Replace("%Q%", EscapeUrlValue(query));

            int counter = 0;
            // -1 marks the total as unknown until the first page supplies it; both loop conditions
            // treat -1 as no limit.
            totalResults = -1;

            using (var client = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient())
            {
                // Paging example with maxResults -1 and a feed reporting totalResults 45,
                // startIndex 1 and itemsPerPage 20. The first page yields 20 entries and the next
                // request adds &start=21; that page yields 20 more and the next adds &start=41.
                // The last page stops after 5 entries when counter reaches 45, which also ends
                // this loop.
                while ((counter < maxResults || maxResults == -1) && (counter < totalResults || totalResults == -1))
                {
                    _logger.Debug($"Searching FAQ through URL: {url}");
                    string response = client.DownloadString(url);

                    XmlDocument document = new XmlDocument();
                    document.LoadXml(response);

                    XmlNamespaceManager nsm = new XmlNamespaceManager(document.NameTable);
                    nsm.AddNamespace("atom", "http://www.w3.org/2005/Atom");
                    nsm.AddNamespace("os", "http://a9.com/-/spec/opensearch/1.1/");

                    XmlNode totalResultsNode = document.SelectSingleNode("atom:feed/os:totalResults", nsm);
                    XmlNode startIndexNode = document.SelectSingleNode("atom:feed/os:startIndex", nsm);
                    XmlNode numberOfResultsNode = document.SelectSingleNode("atom:feed/os:itemsPerPage", nsm);
                    
                    // Only the first page must carry totalResults; once it is known, later pages
                    // without it still go on. A missing required node drops through to the warning
                    // after this block and ends paging.
                    if (!(totalResults == -1 && totalResultsNode == null))
                    {
                        if (startIndexNode != null && numberOfResultsNode != null)
                        {
                            if (totalResults == -1 && totalResultsNode != null)
                            {
                                // On a parse failure TryParse sets totalResults to 0, so the
                                // caller's out value is 0 rather than -1.
                                if (!int.TryParse(totalResultsNode.InnerText, out totalResults))
                                {
                                    _logger.Error("totalResults node does not contain a valid integer value. Cannot continue");
                                    break;
                                }
                            }

                            int startIndex = -1;
                            int numberOfResults = -1;
                            // Both values must parse; otherwise the error below ends the search
                            // with the entries already collected.
                            if (int.TryParse(startIndexNode.InnerText, out startIndex)
                                && int.TryParse(numberOfResultsNode.InnerText, out numberOfResults))
                            {
                                XmlNodeList entries = document.SelectNodes("atom:feed/atom:entry", nsm);
                            
                                // SelectNodes returns an empty list rather than null when nothing
                                // matches. An empty page ends the paging, as counter could not
                                // advance.
                                if (entries == null || entries.Count == 0)
                                {
                                    _logger.Warn("No entries found in response");
                                    break;
                                }

                                // The same caps as the while loop can stop mid-page: with
                                // maxResults 5, only the first 5 entries of a 20-entry page are
                                // taken and counter ends at 5.
                                for (int i = 0; i < entries.Count && (counter < maxResults || maxResults == -1) && (counter < totalResults || totalResults == -1); i++, counter++)
                                {
                                    QuestionAnswerDto qaDto = GetQuestionAnswerDto(entries[i], nsm);
                                    if (qaDto != null)
                                    {
                                        qaDto.Query = query;
                                        result.Add(qaDto);
                                    }
                                }

                                // A zero or negative page size would make the next start equal to
                                // or before the current one, so paging stops here after keeping
                                // this page's entries.
                                if (numberOfResults <= 0)
                                {
                                    _logger.Warn("itemsPerPage node is not positive. Cannot request further pages");
                                    break;
                                }

                                // The URL is rebuilt from the template each time so that only one
                                // start parameter is present. The next start comes from the
                                // server's startIndex plus itemsPerPage, not from counter.
                                url = HandlerSettings.OpenSearchUrl;
                                url = url.Replace("%Q%", EscapeUrlValue(query));
                                url += "&start=" + Convert.ToString(startIndex + numberOfResults, CultureInfo.InvariantCulture);
                                continue;
                            }
                            _logger.Error("startIndex node or itemsPerPage node contains invalid integer value. Cannot continue");
                            break;
                        }
                    }

                    // Reached only when a required node is missing or totalResults is absent on
                    // the first page, since every complete page continues at the top of the loop.
                    _logger.Warn("Result from iXperion does not contain totalResults, startIndex or itemsPerPage node. Cannot return results");
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the question answer dto.
        /// </summary>
        /// <param name="entry">The entry.</param>
        /// <returns></returns>
        private QuestionAnswerDto GetQuestionAnswerDto(XmlNode entry, XmlNamespaceManager nsm)
        {
            // A null entry gives null, which the search loop skips.
            if (entry == null)
            {
                return null;
            }
            QuestionAnswerDto dto = new QuestionAnswerDto();
            // Marked partial because only the feed entry's title and content are set here;
            // GetFaqDetailFromPartial later replaces them with the detail page.
            dto.Partial = true;
            dto.Id = FaqUtility.GetXpathString(entry, "atom:link", nsm);
            // The id starts as the entry's link text, and FixID reduces it to the item or id query
            // value where the link has one.
            FixID(dto);
            dto.ChannelQuestionAnswers = new List<ChannelQuestionAnswerDto>();
            dto.ChannelQuestionAnswers.Add(new ChannelQuestionAnswerDto());
            dto.ChannelQuestionAnswers[0].Channel = ChannelType.Generic;
            dto.ChannelQuestionAnswers[0].Question = FaqUtility.GetXpathString(entry, "atom:title", nsm);
            dto.ChannelQuestionAnswers[0].Answers.Add(new DescriptionDocumentDto());
            dto.ChannelQuestionAnswers[0].Answers[0].Description = FaqUtility.GetXpathString(entry, "atom:content", nsm);
            dto.ChannelQuestionAnswers[0].Answers[0].Title = "Antwoord";
            // ObjectSource records this class's namespace as the origin of the object.
            dto.ObjectSource = GetType().Namespace;
            dto.RelatedEntityFqdn = EntityFqdn.QuestionAnswer;

            return dto;
        }

        /// <summary>
        /// Gets the faq detail from partial.
        /// </summary>
        /// <param name="partialDto">The partial dto.</param>
        /// <returns></returns>
        public QuestionAnswerDto GetFaqDetailFromPartial(QuestionAnswerDto partialDto)
        {
            // The client is created even when partialDto is null, and a null argument is returned
            // unchanged.
            using (var client = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient())
            {
                if (partialDto != null)
                {
                    // XmlUrl throws BusinessException CE15051 when unset, before any download is
                    // made.
                    string url = HandlerSettings.XmlUrl.Replace("%ID%", EscapeUrlValue(partialDto.Id));
                    string response = client.DownloadString(url);

                    XmlDocument document = new XmlDocument();
                    document.LoadXml(response);

                    XmlNamespaceManager nsm = new XmlNamespaceManager(document.NameTable);
                    nsm.AddNamespace("atom", "http://www.w3.org/2005/Atom");
                    nsm.AddNamespace("os", "http://a9.com/-/spec/opensearch/1.1/");

                    // The XPath is absolute, so the page element is looked up from the document
                    // root.
                    XmlNode resultNode = document.DocumentElement.SelectSingleNode(@"/page", nsm);

                    // Replaces the channel list built at search time, so the title and content
                    // taken from the feed entry give way to the detail page.
                    partialDto.ChannelQuestionAnswers = new List<ChannelQuestionAnswerDto>
                    {
                        new ChannelQuestionAnswerDto()
                    };
                    partialDto.ChannelQuestionAnswers[0].Channel = ChannelType.Generic;
                    partialDto.ChannelQuestionAnswers[0].Question = FaqUtility.GetXpathString(resultNode, "/page/titel", nsm);

                    partialDto.ChannelQuestionAnswers[0].Answers = new List<DescriptionDocumentDto>();
                    // The public answer is the configured XSLT applied to the raw response text,
                    // not to the parsed document.
                    string description = StringFunctions.Transform(HandlerSettings.Xslt, response);
                    partialDto.ChannelQuestionAnswers[0].Answers.Add(new DescriptionDocumentDto());
                    partialDto.ChannelQuestionAnswers[0].Answers[0].Description = description;
                    partialDto.ChannelQuestionAnswers[0].Answers[0].Title = "Antwoord";
                    string internalDescription = StringFunctions.Transform(HandlerSettings.InternalXslt, response);
                    // The internal memo becomes a second answer, flagged IsInternal with a
                    // localized title, only when its transform yields text.
                    if (!string.IsNullOrEmpty(internalDescription))
                    {
                        partialDto.ChannelQuestionAnswers[0].Answers.Add(new DescriptionDocumentDto());
                        partialDto.ChannelQuestionAnswers[0].Answers[1].Description = internalDescription;
                        partialDto.ChannelQuestionAnswers[0].Answers[1].Title = Core.Resources.Resources.ToString("InternMemo");
                        partialDto.ChannelQuestionAnswers[0].Answers[1].IsInternal = true;
                    }
                    // Clearing Partial marks the object as complete once both transforms have run.
                    partialDto.Partial = false;
                    partialDto.ObjectSource = GetType().Namespace;
                }
            }
            return partialDto;
        }

        /// <summary>
        /// Gets the faq detail by id.
        /// </summary>
        /// <param name="faqId">The faq id.</param>
        /// <returns></returns>
        public QuestionAnswerDto GetFaqDetailById(string faqId)
        {
            // Builds only the id and title from the detail page. The answer list is left empty and
            // Partial stays true, giving the shape that GetFaqDetailFromPartial fills in.
            QuestionAnswerDto partialDto = new QuestionAnswerDto();
            using (var client = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient())
            {
                string url = HandlerSettings.XmlUrl.Replace("%ID%", EscapeUrlValue(faqId));
                string response = client.DownloadString(url);

                XmlDocument document = new XmlDocument();
                document.LoadXml(response);

                XmlNamespaceManager nsm = new XmlNamespaceManager(document.NameTable);
                nsm.AddNamespace("atom", "http://www.w3.org/2005/Atom");
                nsm.AddNamespace("os", "http://a9.com/-/spec/opensearch/1.1/");

                XmlNode resultNode = document.DocumentElement.SelectSingleNode(@"/page", nsm);

                // The id is stored as passed, without FixID, while only its escaped form goes into
                // the URL.
                partialDto.Id = faqId;

                partialDto.ChannelQuestionAnswers = new List<ChannelQuestionAnswerDto>
                {
                    new ChannelQuestionAnswerDto()
                };
                partialDto.ChannelQuestionAnswers[0].Channel = ChannelType.Generic;
                partialDto.ChannelQuestionAnswers[0].Question = FaqUtility.GetXpathString(resultNode, "/page/titel", nsm);

                partialDto.ChannelQuestionAnswers[0].Answers = new List<DescriptionDocumentDto>();
                partialDto.Partial = true;
                partialDto.ObjectSource = GetType().Namespace;


            }

            return partialDto;
        }
        /// <summary>
        /// Fixes the ID.
        /// </summary>
        /// <param name="dto">The dto.</param>
        private void FixID(BaseDto dto)
        {
            // dto.Id must be non-null on entry, since Contains is called on it directly. For
            // "x?item=123&a=1", the text "item=123&a=1" is parsed and gives "123"; when item has
            // no value, the id value is used.
            string originalId = dto.Id;
            if (dto.Id.Contains("?"))
            {
                var queryCollection = System.Web.HttpUtility.ParseQueryString(dto.Id.Substring(dto.Id.IndexOf("?", StringComparison.OrdinalIgnoreCase) + 1));
                dto.Id = string.IsNullOrEmpty(queryCollection["item"]) ? queryCollection["id"] : queryCollection["item"];
            }

            if (!string.IsNullOrEmpty(dto.Id))
            {
                return;
            }

            // Reached when neither item nor id yielded a value, or when the original id was empty;
            // the original link is restored before the manual scan.
            dto.Id = originalId;

            // If "?id=" is absent, the link itself is kept as the id.
            int startOfId = dto.Id.IndexOf("?id=", StringComparison.OrdinalIgnoreCase);
            if (startOfId == -1)
            {
                return;
            }
            // The id runs from after the four characters of "?id=" up to the next & or the end.
            // For "x?b=1?id=5", the parser sees only key b, then this scan finds "?id=" at index 5
            // and returns "5".
            int endOfId = dto.Id.IndexOf("&", startOfId + 4, StringComparison.OrdinalIgnoreCase);
            if (endOfId == -1)
            {
                endOfId = dto.Id.Length;
            }
            dto.Id = dto.Id.Substring(startOfId + 4, endOfId - (startOfId + 4));
        }

        /// <summary>
        /// Encodes a value for use as a URL component.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static string EscapeUrlValue(string value)
        {
            // Uri.EscapeDataString percent-encodes reserved characters such as space, & and ?, so
            // the value cannot split the query string; null passes through.
            return value == null ? null : Uri.EscapeDataString(value);
        }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public void Dispose()
        {
            // The class holds only a logger and opens its web clients inside each method, so
            // disposing does nothing beyond suppressing finalization.
            GC.SuppressFinalize(this);
        }
    }
}
