/*
 * Talks to a JSON news API whose URLs come from the templates in HandlerSettings, and turns the
 * answers into ItemDto objects. SearchNews pages through search results. FetchDetail fills a
 * partial item with HTML description documents and has ParseNewsDetail add appointment, image,
 * link and form sections. RelatedSearchNews builds a partial item from one id. Each method opens
 * its own KcsWebClient, and the items it creates carry this namespace as ObjectSource, which the
 * related-search handler matches against.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using log4net;
using Dorneno.Kcs.News.Dtos;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Globalization;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using KcsWebClient = Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.News.WordPress
{
    public class WordPressClient : IDisposable
    {
        private readonly ILog _logger;
        public WordPressClient()
        {
            _logger = LogManager.GetLogger(typeof(WordPressClient));
            // The |= adds TLS 1.2 and 1.3 to the protocols already allowed instead of replacing
            // them. The setting applies to the whole process, and repeating it on every
            // construction changes nothing further.
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
        }

        public List<ItemDto> SearchNews(string query)
        {
            var allNewsObjects = new List<ItemDto>();
            var pageNumber = 1;
            using (KcsWebClient wc = new KcsWebClient())
            {
                // %Q% becomes the escaped query, with null treated as empty, and %NUM% becomes the
                // page number written in invariant culture, starting at 1.
                var currentOpenSearchUrl = HandlerSettings.OpenSearchUrl.Replace("%Q%", Uri.EscapeDataString(query ?? string.Empty)).Replace("%NUM%", Convert.ToString(pageNumber, System.Globalization.CultureInfo.InvariantCulture));
                _logger.Debug(string.Format("Searching NEWS through URL: {0}", currentOpenSearchUrl));
                // Paging stops on an empty body, a null or empty JSON object, a missing "data" key
                // or an empty "data" array. For example, if pages 1 and 2 return 10 and 3 items
                // and page 3 returns an empty array, three requests yield 13 items.
                while (true)
                {
                    var response = wc.DownloadString(currentOpenSearchUrl);
                    if (!string.IsNullOrEmpty(response))
                    {
                        JObject output = JsonConvert.DeserializeObject<JObject>(response);
                        if (output != null && output.Count > 0)
                        {
                            if (output["data"] == null)
                                break;
                            // The "data" value must be a JSON array; any other shape makes this
                            // parse throw, and the exception leaves SearchNews.
                            JArray newsList = JsonConvert.DeserializeObject<JArray>(output["data"].ToString());
                            if (newsList.Count < 1)
                                break;
                            foreach (var item in newsList)
                            {
                                // Each entry must have id, title and date. The date is parsed with
                                // the current culture. Partial and HasDetailView mark the item as
                                // one whose descriptions FetchDetail can supply.
                                var itemDto = new ItemDto()
                                {
                                    Id = item["id"].ToString(),
                                    Title = item["title"].ToString(),
                                    PublishDate = DateTime.Parse(item["date"].ToString()),
                                    ObjectSource = this.GetType().Namespace,
                                    Partial = true,
                                    Query = query,
                                    HasDetailView = true
                                };
                                allNewsObjects.Add(itemDto);
                            }
                            pageNumber++;
                            // The URL is rebuilt from the template, because the previous URL no
                            // longer contains the placeholders.
                            currentOpenSearchUrl = HandlerSettings.OpenSearchUrl.Replace("%Q%", Uri.EscapeDataString(query ?? string.Empty)).Replace("%NUM%", Convert.ToString(pageNumber, System.Globalization.CultureInfo.InvariantCulture));
                        }
                        else
                        {
                            _logger.Warn("No entries found in response");
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }
            return allNewsObjects;
        }

        public ItemDto FetchDetail(ItemDto partialDto)
        {
            // Any descriptions the item already had are replaced by a fresh list.
            partialDto.Descriptions = new List<DescriptionDocumentDto>();
            using (KcsWebClient wc = new KcsWebClient())
            {
                if (partialDto != null)
                {
                    // The id is inserted into the URL without escaping.
                    var newsDetailApiUrl = HandlerSettings.XmlUrl.Replace("%ID%", partialDto.Id);
                    _logger.Debug("News detail API URL : " + newsDetailApiUrl);
                    var response = wc.DownloadString(newsDetailApiUrl);
                    if (!string.IsNullOrEmpty(response))
                    {
                        JObject output = JsonConvert.DeserializeObject<JObject>(response);

                        if (output != null && output.Count > 0)
                        {
                            // Id, title and date from the response overwrite the values passed in,
                            // and all four keys must be present.
                            var description = output["content"].ToString();
                            partialDto.Id = output["id"].ToString();
                            partialDto.Title = output["title"].ToString();
                            partialDto.PublishDate = DateTime.Parse(output["date"].ToString());

                            // If the content holds no text once tags are removed, the item is
                            // returned with an empty description list and ParseNewsDetail is
                            // skipped, so no appointment, image, link or form sections are added.
                            if (string.IsNullOrEmpty(HtmlRemoval.RemoveTags(description).Trim()))
                            {
                                return partialDto;
                            }
                            // The content is HTML-decoded and wrapped in a full document, which
                            // becomes the first description ahead of those added by
                            // ParseNewsDetail.
                            var expandedDescription = "<html><body>" + WebUtility.HtmlDecode(description) + "</body></html>";
                            DescriptionDocumentDto descDto = new DescriptionDocumentDto { Description = expandedDescription, Title = "Omschrijving" };
                            partialDto.Descriptions.Add(descDto);
                            ParseNewsDetail(partialDto, output);
                        }
                    }
                }
            }
            return partialDto;
        }

        /// <summary>
        /// Adds up to four sections in a fixed order: appointment, image, links, forms. Each key is
        /// used only when its value parses to the expected JSON shape, an object for appointment
        /// and image, an array for links and forms.
        /// </summary>
        public void ParseNewsDetail(ItemDto partialDto, JObject config)
        {
            _logger.Debug("adding appointment link if there");
            if (config["appointment"] != null && JToken.Parse(config["appointment"].ToString()) is JObject)
            {
                var appointment = JsonConvert.DeserializeObject<JObject>(config["appointment"].ToString());
                if (appointment != null)
                {
                    var content = string.Empty;
                    // Comparing the lowercased string accepts both the JSON boolean true and text
                    // such as "True".
                    if (appointment["active"] != null && appointment["active"].ToString().ToLowerInvariant() == "true" && appointment["title"] != null && appointment["url"] != null)
                        content += "<p> <a class=\"buttonPurpleDark\" href=\"" + EncodeText(appointment["url"].ToString()) + "\">" + EncodeText(appointment["title"].ToString()) + "</a> </p>";

                    // A document is added even when the appointment is inactive, in which case its
                    // description is empty.
                    partialDto.Descriptions.Add(new DescriptionDocumentDto() { Description = content });
                }
            }

            if (config["image"] != null && JToken.Parse(config["image"].ToString()) is JObject)
            {
                var image = JsonConvert.DeserializeObject<JObject>(config["image"].ToString());
                if (image != null)
                {
                    var content = string.Empty;
                    if (image["rendered"] != null && !string.IsNullOrEmpty(image["rendered"].ToString()))
                    {
                        if (image["title"] != null && !string.IsNullOrEmpty(image["title"].ToString()))
                            content += "<p>" + EncodeText(image["title"].ToString()) + "</p>";
                        // The rendered value is inserted as raw HTML, while the title is encoded.
                        content += "<p>" + image["rendered"].ToString() + "</p>";
                    }

                    partialDto.Descriptions.Add(new DescriptionDocumentDto() { Description = content });
                }

            }

            _logger.Debug("adding links if any");
            if (config["links"] != null && JToken.Parse(config["links"].ToString()) is JArray)
            {
                var links = JsonConvert.DeserializeObject<JArray>(config["links"].ToString());
                if (links != null && links.Any())
                {
                    var content = string.Empty;

                    foreach (var item in links)
                    {
                        // Entries lacking a title or url are skipped, yet the section is still
                        // added even if every entry was skipped.
                        if (item["title"] != null && item["url"] != null)
                            content += "<p><a href=\"" + EncodeText(item["url"].ToString()) + "\">" + EncodeText(item["title"].ToString()) + "</a></p>";
                    }
                    partialDto.Descriptions.Add(new DescriptionDocumentDto() { Title = "Links", Description = content });
                }
            }

            _logger.Debug("adding forms if any");
            if (config["forms"] != null && JToken.Parse(config["forms"].ToString()) is JArray)
            {
                var forms = JsonConvert.DeserializeObject<JArray>(config["forms"].ToString());
                if (forms != null && forms.Any())
                {
                    var content = string.Empty;

                    foreach (var item in forms)
                    {
                        if (item["title"] != null && item["url"] != null)
                            content += "<p><a href=\"" + EncodeText(item["url"].ToString()) + "\">" + EncodeText(item["title"].ToString()) + "</a></p>";
                    }
                    partialDto.Descriptions.Add(new DescriptionDocumentDto() { Title = "Formulieren", Description = content });
                }
            }
        }

        internal ItemDto RelatedSearchNews(string newsId)
        {
            ItemDto newsDto = null;
            using (KcsWebClient wc = new KcsWebClient())
            {
                // A null or blank id returns null without any HTTP call, as does an empty
                // response.
                if (!string.IsNullOrWhiteSpace(newsId))
                {
                    var apiUrl = HandlerSettings.XmlUrl.Replace("%ID%", newsId);
                    var response = wc.DownloadString(apiUrl);
                    if (!string.IsNullOrEmpty(response))
                    {
                        JObject output = JsonConvert.DeserializeObject<JObject>(response);

                        // The item keeps the requested id rather than one from the response, and
                        // only the title is read from the JSON.
                        newsDto = new ItemDto()
                        {
                            Partial = true,
                            Id = newsId,
                            Title = output["title"].ToString(),
                            ObjectSource = this.GetType().Namespace,
                            RelatedEntityFqdn = EntityFqdn.News,
                            HasDetailView = true
                        };
                    }
                }
                return newsDto;
            }
        }

        private static string EncodeText(string value)
        {
            // Decoding before encoding avoids encoding text twice. For example, "&amp;" decodes to
            // "&" and comes back as "&amp;", while "<b>" becomes "&lt;b&gt;".
            return WebUtility.HtmlEncode(WebUtility.HtmlDecode(value));
        }

        public void Dispose()
        {
            // Each method disposes its own web client, so nothing is left to release here beyond
            // suppressing finalization.
            GC.SuppressFinalize(this);
        }
    }
}
