/*
 * Fetches FAQ data over HTTP from URLs held in HandlerSettings, parses the returned XML and maps
 * it into QuestionAnswerDto objects. A search returns lightweight partial DTOs that carry an id, a
 * title and a deeplink. GetFaqDetailFromPartial later downloads the full record for one of these
 * DTOs, fills in answers built by XSLT transforms and clears the partial flag. A lookup by id goes
 * through RelatedSearchFaq and yields another partial DTO. Each download method first creates a
 * KcsWebClient if none was injected, then widens the TLS protocol setting, then downloads, escapes
 * ampersands and loads the XML.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Faqs.Dtos;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using log4net;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using Dorneno.Kcs.Core.Resources;

namespace Dorneno.Kcs.Faqs.Typo3
{
    /// <summary>
    ///     Provides method to create calls to the Typo3 Server
    /// </summary>
    internal class Typo3Helper : IDisposable
    {
        private ILog _logger;
        /// <summary>
        /// May be null when the constructor receives null; each download method then creates a
        /// KcsWebClient and keeps it for later calls.
        /// </summary>
        private IWebClient _webClient;

        /// <summary>
        ///     Default constructor
        /// </summary>
        public Typo3Helper(IWebClient webClient)
        {
            _webClient = webClient;
            _logger = LogManager.GetLogger(typeof(Typo3Helper));
        }

        /// <summary>
        ///     Search FAQs related to query from Typo3
        /// </summary>
        /// <param name="query">Question as string</param>
        /// <param name="maxRecords"></param>
        /// <param name="totalRecords"></param>
        /// <returns>Collection of search result QuestionAnswerDto</returns>
        public List<QuestionAnswerDto> SearchFaqsRelatedToQuery(string query, int maxRecords, out int totalRecords)
        {
            var questionAnswerCollection = new List<QuestionAnswerDto>();
            totalRecords = 0;
            // The configured search URL carries a %QUERY% placeholder that is replaced with the
            // encoded search text.
            var openSearchUrl = HandlerSettings.OpenSearchUrl;
            // The query is URL encoded before it is inserted into the URL.
            openSearchUrl = openSearchUrl.Replace("%QUERY%", WebUtility.UrlEncode(query));
            if (_webClient == null)
            {
                _webClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient();
            }

            IgnoreCertification();
            _logger.Debug($"Searching FAQ through URL: {openSearchUrl}");
            // Any network or HTTP failure from DownloadString propagates to the caller; nothing
            // here catches it.
            string xmlResult = _webClient.DownloadString(openSearchUrl);
            _logger.Debug($"FAQ details XML: {xmlResult}");
            // Invalid xml issue, when having '&' in xml.
            xmlResult = xmlResult.Replace("&", "&amp;");

            var xmldoc = new XmlDocument();
            xmldoc.LoadXml(xmlResult);
            XmlNodeList faqs = xmldoc.SelectNodes("searchResult/frequentlyAskedQuestions/frequentlyAskedQuestion");
            if (faqs != null)
            {
                // totalRecords counts every matching node, even when maxRecords truncates the
                // returned list. For example, 10 FAQ nodes with maxRecords 3 give totalRecords 10
                // and a list of 3.
                totalRecords = faqs.Count;
                foreach (XmlNode faq in faqs)
                {
                    var questionAnswer = GetQuestionAnswerDto(faq);
                    if (questionAnswer != null)
                    {
                        // Each result records the search text that produced it.
                        questionAnswer.Query = query;
                        questionAnswerCollection.Add(questionAnswer);
                    }
                    // A maxRecords of -1 means no limit. Any other value is checked after an item
                    // is added, so the loop stops once the list reaches that size.
                    if (maxRecords != -1)
                    {
                        if (questionAnswerCollection.Count >= maxRecords)
                        {
                            break;
                        }
                    }
                }
            }
            else
            {
                _logger.Error("No product found in xml");
            }

            return questionAnswerCollection;
        }

        /// <summary>
        /// Maps one search-result node into a partial DTO with a single external channel entry. It
        /// returns null only for a null node, so nodes from a node list are always mapped.
        /// </summary>
        private QuestionAnswerDto GetQuestionAnswerDto(XmlNode entry)
        {
            QuestionAnswerDto result = null;
            if (entry != null)
            {
                result = new QuestionAnswerDto
                {
                    Partial = true,
                    Id = FaqUtility.GetXpathString(entry, "id"),
                    ChannelQuestionAnswers = new List<ChannelQuestionAnswerDto>
                                             {
                                                 new ChannelQuestionAnswerDto()
                                             },
                };
                // Index 0 exists because the initializer above built a one-element list.
                result.ChannelQuestionAnswers[0].Channel = ChannelType.External;
                result.ChannelQuestionAnswers[0].Question = FaqUtility.GetXpathString(entry, "owmsCoreTitle");
                // The namespace string, Dorneno.Kcs.Faqs.Typo3, marks this helper as the DTO's
                // source.
                result.ObjectSource = GetType().Namespace;
                // This deeplink is read again by GetDescriptions, where it becomes the fallback
                // references entry when no answer text is produced.
                result.SourceApplicationDeeplink = FaqUtility.GetXpathString(entry, "link");
                result.RelatedEntityFqdn = EntityFqdn.QuestionAnswer;
            }

            return result;
        }

        /// <summary>
        /// Completes a partial DTO in place and returns the same instance; a null argument is
        /// returned as null without any download.
        /// </summary>
        public QuestionAnswerDto GetFaqDetailFromPartial(QuestionAnswerDto partialDto)
        {
            if (partialDto != null)
            {
                if (_webClient == null)
                {
                    _webClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient();
                }

                IgnoreCertification();
                // The id is inserted into the %ID% placeholder as is, without URL encoding, unlike
                // the search query.
                var faqDetailByIdUrl = HandlerSettings.XmlUrl.Replace("%ID%", partialDto.Id);
                _logger.Debug($"Searching FAQ through URL: {faqDetailByIdUrl}");
                var xmlResult = _webClient.DownloadString(faqDetailByIdUrl);
                _logger.Debug($"FAQ details XML: {xmlResult}");
                // Cleanup the text, changing the invalid characters
                xmlResult = xmlResult.Replace("&", "&amp;").Replace("€", "&#8364;");
                var xmldoc = new XmlDocument();
                xmldoc.LoadXml(xmlResult);
                var result = xmldoc.SelectSingleNode("//frequentlyAskedQuestion");
                // Replaces whatever channel entries the partial DTO held with one fresh external
                // entry.
                partialDto.ChannelQuestionAnswers = new List<ChannelQuestionAnswerDto>
                                                    {
                                                        new ChannelQuestionAnswerDto()
                                                    };
                partialDto.ChannelQuestionAnswers[0].Channel = ChannelType.External;
                // Answers are built from the escaped XML string, not from the parsed document,
                // because GetDescriptions runs its own namespace removal and XSLT transforms on
                // text.
                partialDto.ChannelQuestionAnswers[0].Answers = GetDescriptions(xmlResult, partialDto);
                // The title comes from the first frequentlyAskedQuestion element anywhere in the
                // document.
                partialDto.ChannelQuestionAnswers[0].Question = FaqUtility.GetXpathString(result, "owmsCoreTitle");
                partialDto.Partial = false;
                partialDto.ObjectSource = GetType().Namespace;
            }

            return partialDto;
        }
        /// <summary>
        ///     Get the FAQ detail based on the FAQ ID
        /// </summary>
        /// <param name="faqId">faqId</param>
        /// <returns>FAQ detail</returns>
        public QuestionAnswerDto GetFaqDetailById(string faqId)
        {
            // Returns the first DTO from RelatedSearchFaq, or null when the id is null or empty
            // and the list comes back empty.
            QuestionAnswerDto result = null;
            List<BaseDto> relatedFaqs = RelatedSearchFaq(faqId);
            if (relatedFaqs != null && relatedFaqs.Count > 0)
            {
                result = relatedFaqs[0] as QuestionAnswerDto;
            }
            return result;
        }

        /// <summary>
        ///     Searches the faq by id using the Typo3 Rest service
        /// </summary>
        /// <param name="faqId">parameter for the search query</param>
        /// <returns>List&lt;BaseDto&gt;.</returns>
        public List<BaseDto> RelatedSearchFaq(string faqId)
        {
            _logger.Debug($"Searching FAQ through Id: {faqId}");
            var result = new List<BaseDto>();
            // A null or empty id yields an empty list without any download.
            if (!string.IsNullOrEmpty(faqId))
            {
                if (_webClient == null)
                {
                    _webClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient();
                }

                IgnoreCertification();
                var faqDetailByIdUrl = HandlerSettings.XmlUrl.Replace("%ID%", faqId);

                // Like the other two downloads, bare ampersands are escaped before parsing.
                var xmlResult = _webClient.DownloadString(faqDetailByIdUrl);
                xmlResult = xmlResult.Replace("&", "&amp;");
                var xmldoc = new XmlDocument();
                xmldoc.LoadXml(xmlResult);
                // Unlike GetFaqDetailFromPartial, id and title are read relative to the root
                // element. The result stays partial and has no deeplink, so a later detail load
                // gets no references fallback for it.
                var result2 = new QuestionAnswerDto
                {
                    Partial = true,
                    Id = FaqUtility.GetXpathString(xmldoc.DocumentElement, "id"),
                    ChannelQuestionAnswers = new List<ChannelQuestionAnswerDto>()
                                             {
                                                 new ChannelQuestionAnswerDto()
                                             },
                };
                result2.ChannelQuestionAnswers[0].Channel = ChannelType.External;
                result2.ChannelQuestionAnswers[0].Question = FaqUtility.GetXpathString(xmldoc.DocumentElement, "owmsCoreTitle");
                result2.RelatedEntityFqdn = EntityFqdn.QuestionAnswer;
                result2.ObjectSource = GetType().Namespace;
                result.Add(result2);
            }

            return result;
        }

        /// <summary>
        /// Builds the answer list in a fixed order: the external answer first, then the internal
        /// memo, and a references link only when neither transform produced text. An empty XML
        /// string gives an empty list.
        /// </summary>
        private List<DescriptionDocumentDto> GetDescriptions(string xmlResult, QuestionAnswerDto partialDto)
        {
            var results = new List<DescriptionDocumentDto>();
            if (!string.IsNullOrEmpty(xmlResult))
            {
                //remove namespaces
                xmlResult = FaqUtility.RemoveNamespaces(xmlResult);
                // The XML string is HTML-decoded after namespace removal and before it is passed
                // to the XSLT transforms.
                xmlResult = WebUtility.HtmlDecode(xmlResult);
                //extern answers
                if (!string.IsNullOrEmpty(HandlerSettings.Xslt))
                {
                    string externAnswer = StringFunctions.TransformToText(HandlerSettings.Xslt, xmlResult);

                    if (!string.IsNullOrEmpty(externAnswer))
                    {
                        // Transform output is wrapped in a minimal HTML document so it can be
                        // shown as a standalone page.
                        externAnswer = "<html><body>" + externAnswer + "</body></html>";
                        results.Add(new DescriptionDocumentDto());
                        results[0].Description = externAnswer;
                        // results[0] is this entry, because nothing was added to the list before
                        // it.
                        results[0].Title = "Antwoord";
                    }
                }

                //intern answers
                if (!string.IsNullOrEmpty(HandlerSettings.InternalXslt))
                {
                    string intern = StringFunctions.TransformToText(HandlerSettings.InternalXslt, xmlResult);
                    if (!string.IsNullOrEmpty(intern))
                    {
                        intern = "<html><body>" + intern + "</body></html>";
                        var dto = new DescriptionDocumentDto
                        {
                            Title = Resources.ToString("InternMemo"), Description = intern, IsInternal = true
                        };
                        results.Add(dto);
                    }
                }

                //references
                if (results.Count == 0 && !string.IsNullOrEmpty(partialDto.SourceApplicationDeeplink))
                {
                    var dto = new DescriptionDocumentDto
                    {
                        Title = Resources.ToString("References"),
                        Description = "<p> <a href='" + partialDto.SourceApplicationDeeplink + "'>Verwijzingen</a></p>",
                        IsInternal = true
                    };
                    results.Add(dto);
                }
            }

            return results;
        }

        private void IgnoreCertification()
        {
            _logger.Debug("IgnoreCertification");
            // The OR operation adds TLS 1.2 and 1.3 to the process-wide ServicePointManager
            // setting and keeps the protocols already enabled. The setting is shared by every
            // connection in the process, not only this helper's.
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
        }

        public void Dispose()
        {
            // Dispose releases nothing itself; it only suppresses finalization and leaves
            // _webClient untouched.
            GC.SuppressFinalize(this);
        }
    }
}
