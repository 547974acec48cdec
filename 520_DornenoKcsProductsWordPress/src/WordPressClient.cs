/*
 * Reads a WordPress-backed product catalogue over HTTP and turns its JSON into ProductDto and
 * DescriptionDocumentDto objects. SearchProducts pages through a search URL and returns partial
 * products whose Id joins a category key and the remote id with a pipe, such as "items|42".
 * FetchDetail and RelatedSearchProduct split that Id again to pick the category and build a detail
 * URL. FetchDetail stores the main content and then passes the parsed JSON to ParseProductDetail,
 * ParseThemeDetail or ParseSubThemeDetail by category key, and those call
 * GetDescriptionForCategory to list related entries as partial links. Every method looks
 * categories up in one static list, which each new instance reloads for all instances.
 */
namespace Dorneno.Kcs.Products.WordPress
{
    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Products.Dtos;
    using Dorneno.Kcs.SupportClasses.AllHandlers;
    using log4net;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;

    /// <summary>
    /// Wordpress client class for fetching/search PDC data
    /// </summary>
    public class WordPressClient : IDisposable
    {
        /// <summary>
        /// Categories
        /// </summary>
        private static List<Category> categories = new List<Category>();

        /// <summary>
        /// Logger object
        /// </summary>
        private ILog _logger = log4net.LogManager.GetLogger(typeof(WordPressClient));

        /// <summary>
        /// Initializes a new instance of the <see cref="WordPressClient" /> class.
        /// </summary>
        public WordPressClient()
        {
            //use TLS 1.2 and up
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;

            // Replaces the static list shared by every instance, so constructing any client swaps
            // in the current HandlerSettings categories for all of them. Lookups throughout the
            // class match on Key (such as "items", "themas", "subthemas") and show Value as the
            // display name.
            categories = HandlerSettings.Categoties;
        }

        /// <summary>
        /// Dispose implementation
        /// </summary>
        public void Dispose()
        {
            // The class holds no disposable fields of its own; each method creates and disposes
            // its own web client, so Dispose only suppresses finalization.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Searches for products through xapi
        /// </summary>
        /// <param name="query">search query</param>
        /// <param name="sourceLocation">Source location</param>
        /// <returns>Partial ProductDto list if search results are not null, otherwise empty list</returns>
        public List<ProductDto> SearchProducts(string query, string sourceLocation)
        {
            // Results from all pages are collected here. The list is returned empty when no
            // category matches or the first page has no data.
            List<ProductDto> productDtos = new List<ProductDto>();
            // One-based page number substituted for %NUM%. It goes up by one after each page that
            // yields at least one entry.
            int pageCount = 1;
            using (Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient webClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient())
            {
                Category category;
                // With no source location the generic "items" category is used. Otherwise the
                // category whose display Value equals the source location is used, and only the
                // first match counts.
                if (string.IsNullOrWhiteSpace(sourceLocation))
                {
                    category = categories.Where(x => x.Key == "items").FirstOrDefault();
                }
                else
                {
                    //get category from connected sourcelocation pdc sublevel
                    category = categories.Where(x => x.Value == sourceLocation).FirstOrDefault();
                }

                // An unknown source location or a missing "items" category ends the search before
                // any request is sent.
                if (category == null)
                {
                    return productDtos;
                }

                string url = HandlerSettings.OpenSearchUrl;
                // For "items" the configured URL is used as is. For any other category every
                // occurrence of "search" in the template is replaced by the category key, so the
                // same template reaches the per-category endpoint.
                if (category.Key != "items")
                {
                    //use standard search
                    //replace search url BY category key
                    url = url.Replace("search", category.Key);
                }

                // The query is percent-encoded before it goes into %Q%; for example "id kaart"
                // becomes "id%20kaart". The page number is formatted with the invariant culture.
                url = url.Replace("%Q%", Uri.EscapeDataString(query)).Replace("%NUM%", Convert.ToString(pageCount, System.Globalization.CultureInfo.InvariantCulture));

                _logger.Debug(string.Format("Searching PDC through URL: {0}", url));

                // Paging stops on the first page that gives an empty response, an empty or null
                // JSON object, no "data" property or an empty "data" array. Any of these ends the
                // whole search, and the entries already gathered are kept.
                while (true)
                {
                    string response = webClient.DownloadString(url);

                    if (!string.IsNullOrEmpty(response))
                    {
                        // The body must be a JSON object; its "data" property holds the page's
                        // entries.
                        JObject values = JsonConvert.DeserializeObject<JObject>(response);
                        if (values != null && values.Count > 0)
                        {
                            if (values["data"] == null)
                            {

                                break;
                            }

                            // "data" is turned back into text and parsed again as an array, so it
                            // must be a JSON array here.
                            JArray jsonData = JsonConvert.DeserializeObject<JArray>(values["data"].ToString());

                            if (jsonData.Count < 1)
                            {
                                break;
                            }

                            // Each entry must have "id", "title" and "date". The Id becomes
                            // "<category key>|<id>", which FetchDetail and RelatedSearchProduct
                            // later split on the pipe. The date is read with DateTime.Parse under
                            // the current culture. Every result is flagged Partial and keeps the
                            // query and the category's display name.
                            foreach (JToken jObj in jsonData)
                            {
                                //add new DTO
                                ProductDto productDto = new ProductDto()
                                {
                                    Id = category.Key + "|" + jObj["id"].ToString(),
                                    Name = jObj["title"].ToString(),
                                    Created = DateTime.Parse(jObj["date"].ToString()),
                                    ObjectSource = this.GetType().Namespace,
                                    Partial = true,
                                    Query = query,
                                    CategoryName = category.Value
                                };

                                // Entries are added in the order the service returns them, page
                                // after page.
                                productDtos.Add(productDto);
                            }

                            // The previous URL already has its placeholders filled in, so the next
                            // page's URL is rebuilt from the template. For example, after page 1
                            // the same template is filled with %NUM% = 2.
                            pageCount += 1;
                            url = HandlerSettings.OpenSearchUrl;
                            if (category.Key != "items")
                            {
                                url = url.Replace("search", category.Key);
                            }

                            url = url.Replace("%Q%", Uri.EscapeDataString(query)).Replace("%NUM%", Convert.ToString(pageCount, System.Globalization.CultureInfo.InvariantCulture));
                        }
                        else
                        {
                            // A body that parses to null or to an object with no properties is
                            // logged and ends paging.
                            _logger.Warn("No entries found in response");
                            break;
                        }
                    }
                    else
                    {
                        // An empty body is read as the end of the result pages.
                        break;
                    }
                }
            }

            return productDtos;
        }

        /// <summary>
        /// Fetches details of given dto
        /// </summary>
        /// <param name="partialDto">partial dto</param>
        /// <returns>Fetched product details</returns>
        public ProductDto FetchDetail(ProductDto partialDto)
        {
            // Any descriptions already on the DTO are discarded. Each early return below therefore
            // hands back the DTO with an empty Descriptions list.
            partialDto.Descriptions = new List<DescriptionDocumentDto>();
            using (Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient webClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient())
            {
                if (partialDto != null)
                {
                    // The Id is expected as "<category key>|<remote id>", as SearchProducts and
                    // GetDescriptionForCategory build it. Only the first two pieces are used.
                    string[] parts = partialDto.Id.Split('|');
                    if (parts.Length <= 1)
                    {
                        // An Id without a pipe cannot be resolved to a category, so nothing is
                        // requested.
                        return partialDto;
                    }

                    //fetch category
                    Category category = categories.Where(x => x.Key == parts[0]).FirstOrDefault();
                    // A key that is not in the configured category list also ends the fetch
                    // without a request.
                    if (category == null)
                    {
                        return partialDto;
                    }

                    // The display name is refreshed from the category list even if the lookup
                    // below yields no content.
                    partialDto.CategoryName = category.Value;
                    // The detail endpoint comes from the XmlUrl template. %TYPE% gets the category
                    // key and %ID% the remote id, so "themas|7" fills them with "themas" and "7".
                    string url = HandlerSettings.XmlUrl.Replace("%TYPE%", category.Key).Replace("%ID%", parts[1]);
                    _logger.Debug("Product detail API URL : " + url);
                    string response = webClient.DownloadString(url);
                    if (!string.IsNullOrEmpty(response))
                    {
                        JObject json = JsonConvert.DeserializeObject<JObject>(response);
                        // A body that parses to null or to an empty object leaves the DTO with no
                        // descriptions.
                        if (json == null || json.Count <= 0)
                        {
                            //no response from pdc
                            return partialDto;
                        }

                        //get content raw html
                        string content = json["content"].ToString();
                        //check if any content
                        if (string.IsNullOrEmpty(HtmlRemoval.RemoveTags(content).Trim()))
                        {
                            // Content that is empty once HtmlRemoval.RemoveTags has run and
                            // whitespace is trimmed counts as no content. The DTO then gets no
                            // descriptions at all, and the category-specific parsing is skipped
                            // too.
                            return partialDto;
                        }

                        // HTML entities in the content are decoded and the result is wrapped in an
                        // html/body shell, so the stored description is a complete document.
                        string htmlContent = "<html><body>" + WebUtility.HtmlDecode(content) + "</body></html>";
                        //primary description holding the content
                        DescriptionDocumentDto primaryDescriptionDto = new DescriptionDocumentDto()
                        {
                            Description = htmlContent,
                            Title = "Omschrijving"
                        };

                        // The main description is always first in Descriptions whenever content
                        // exists. The category parsers below only append after it.
                        partialDto.Descriptions.Add(primaryDescriptionDto);

                        // Keys other than these three get only the main description.
                        switch (category.Key)
                        {
                            case "items":
                                this.ParseProductDetail(partialDto, json);
                                break;
                            case "themas":
                                this.ParseThemeDetail(partialDto, json);
                                break;
                            case "subthemas":
                                this.ParseSubThemeDetail(partialDto, json);
                                break;
                        }
                    }
                }

                return partialDto;
            }
        }

        /// <summary>
        /// Parse product detail records
        /// </summary>
        /// <param name="partialDto">partial dto</param>
        /// <param name="config">config json</param>
        public void ParseProductDetail(ProductDto partialDto, JObject config)
        {
            // Each block below appends its own description, in this order: appointment,
            // call-to-action sidebar, FAQ, links, forms, general sidebar, then related items and
            // related themes. A block is skipped when its property is missing or has a different
            // JSON shape (object for appointment, array for the rest).
            _logger.Debug("adding appointment link if there");
            //appointment link
            if (config["appointment"] != null && JToken.Parse(config["appointment"].ToString()) is JObject)
            {
                JObject appointment = JsonConvert.DeserializeObject<JObject>(config["appointment"].ToString());

                if (appointment != null)
                {
                    string appointmentHTML = string.Empty;
                    // The button is built only when "active" reads as true and both "title" and
                    // "url" exist. A JSON boolean true prints as "True", and lowercasing makes it
                    // match "true", as a string "true" does.
                    if (appointment["active"] != null && appointment["active"].ToString().ToLowerInvariant() == "true" && appointment["title"] != null && appointment["url"] != null)
                    {
                        appointmentHTML = appointmentHTML + "<p> <a class=\"buttonPurpleDark\" href=\"" + appointment["url"].ToString() + "\">" + appointment["title"].ToString() + "</a> </p>";
                    }

                    //add description for appointment
                    DescriptionDocumentDto appointmentDescDto = new DescriptionDocumentDto()
                    {
                        Description = appointmentHTML
                    };

                    // This description is added whenever "appointment" is an object, even if no
                    // button was built, and then its Description is an empty string.
                    partialDto.Descriptions.Add(appointmentDescDto);
                }
            }

            // The first sidebar pass keeps only entries of type "call_to_action" and turns them
            // into styled buttons. A later pass reads the same "sidebar" array for its other
            // types.
            if (config["sidebar"] != null && JToken.Parse(config["sidebar"].ToString()) is JArray)
            {
                //parse structured sidebar for type=call_To_action
                JArray sideBar = JsonConvert.DeserializeObject<JArray>(config["sidebar"].ToString());
                if (sideBar != null && sideBar.Any())
                {
                    string htmlContent = string.Empty;
                    foreach (JToken s in sideBar)
                    {
                        if (s["type"] != null && s["data"] != null && s["type"].ToString().ToLowerInvariant() == "call_to_action")
                        {
                            // "data" of a call-to-action entry may be an array of label/url
                            // objects or a single such object. Both shapes give one
                            // paragraph-wrapped link per object that has both keys.
                            if (JToken.Parse(s["data"].ToString()) is JArray)
                            {
                                JArray data = JsonConvert.DeserializeObject<JArray>(s["data"].ToString());
                                foreach (var d in data)
                                {
                                    if (d["label"] != null && d["url"] != null)
                                    {
                                        htmlContent = htmlContent + "<p><a class=\"buttonPurpleDark\" href=\"" + d["url"].ToString() + "\">" + d["label"].ToString() + "</a></p>";
                                    }
                                }
                            }
                            else
                            {
                                JObject d = JsonConvert.DeserializeObject<JObject>(s["data"].ToString());
                                if (d["label"] != null && d["url"] != null)
                                {
                                    htmlContent = htmlContent + "<p><a class=\"buttonPurpleDark\" href=\"" + d["url"].ToString() + "\">" + d["label"].ToString() + "</a></p>";
                                }
                            }
                        }
                    }

                    //add description for sidebar
                    DescriptionDocumentDto sideBarDescDto = new DescriptionDocumentDto()
                    {
                        Description = htmlContent
                    };

                    // This description has no Title and is added for any non-empty sidebar array,
                    // so it may be empty when no call-to-action entry is present.
                    partialDto.Descriptions.Add(sideBarDescDto);
                }
            }

            _logger.Debug("adding FAQs if any");
            //faq
            if (config["faq"] != null && JToken.Parse(config["faq"].ToString()) is JArray)
            {
                JArray faq = JsonConvert.DeserializeObject<JArray>(config["faq"].ToString());
                if (faq != null && faq.Any())
                {
                    string faqHTMLContent = string.Empty;
                    foreach (JToken f in faq)
                    {
                        if (f["question"] != null && f["answer"] != null)
                        {
                            // Each FAQ entry that has both a question and an answer becomes an h2
                            // heading followed by the answer paragraph. Entries missing either key
                            // are left out.
                            faqHTMLContent = faqHTMLContent + "<p><h2>" + f["question"].ToString() + "</h2></p><p>" + f["answer"].ToString() + "</p>";
                        }
                    }

                    //add description for faq
                    DescriptionDocumentDto faqDescDto = new DescriptionDocumentDto()
                    {
                        Title = "Faq",
                        Description = faqHTMLContent
                    };

                    // Added for any non-empty FAQ array, even if no entry had both keys.
                    partialDto.Descriptions.Add(faqDescDto);
                }
            }

            _logger.Debug("adding links if any");
            //links
            if (config["links"] != null && JToken.Parse(config["links"].ToString()) is JArray)
            {
                JArray links = JsonConvert.DeserializeObject<JArray>(config["links"].ToString());
                if (links != null && links.Any())
                {
                    string linksHTMLContent = string.Empty;
                    foreach (JToken l in links)
                    {
                        if (l["title"] != null && l["url"] != null)
                        {
                            // Plain links without the button class. Only entries with both "title"
                            // and "url" are kept.
                            linksHTMLContent = linksHTMLContent + "<p><a href=\"" + l["url"].ToString() + "\">" + l["title"].ToString() + "</a></p>";
                        }
                    }

                    //add description for links
                    DescriptionDocumentDto linksDescDto = new DescriptionDocumentDto()
                    {
                        Title = "Links",
                        Description = linksHTMLContent
                    };

                    partialDto.Descriptions.Add(linksDescDto);
                }
            }

            _logger.Debug("adding forms if any");
            //forms
            if (config["forms"] != null && JToken.Parse(config["forms"].ToString()) is JArray)
            {
                JArray forms = JsonConvert.DeserializeObject<JArray>(config["forms"].ToString());
                if (forms != null && forms.Any())
                {
                    string formsHTMLContent = string.Empty;
                    foreach (JToken f in forms)
                    {
                        if (f["title"] != null && f["url"] != null)
                        {
                            // Forms are listed as plain links, built the same way as the links
                            // section.
                            formsHTMLContent = formsHTMLContent + "<p><a href=\"" + f["url"].ToString() + "\">" + f["title"].ToString() + "</a></p>";
                        }
                    }

                    //add description for forms
                    DescriptionDocumentDto formsDescDto = new DescriptionDocumentDto()
                    {
                        Title = "Formulieren",
                        Description = formsHTMLContent
                    };

                    partialDto.Descriptions.Add(formsDescDto);
                }
            }

            _logger.Debug("adding side bar if any");
            //sidebar
            if (config["sidebar"] != null && JToken.Parse(config["sidebar"].ToString()) is JArray)
            {
                JArray sidebars = JsonConvert.DeserializeObject<JArray>(config["sidebar"].ToString());
                if (sidebars != null && sidebars.Any())
                {
                    string sideBarHTMLContent = string.Empty;
                    foreach (JToken s in sidebars)
                    {
                        if (s["type"] != null && s["data"] != null)
                        {
                            // The type is compared in lower case, so "Related" and "related" are
                            // treated alike. Types without a case here, including
                            // "call_to_action", add nothing in this pass.
                            string type = s["type"].ToString().ToLowerInvariant();
                            switch (type)
                            {
                                // Inside the switch, continue moves straight to the next sidebar
                                // entry, so video entries contribute nothing.
                                case "video":
                                    //ignore video type
                                    continue;
                                case "related":
                                    // As with call-to-action data, related links may come as an
                                    // array or as one object with "label" and "url".
                                    if (JToken.Parse(s["data"].ToString()) is JArray)
                                    {
                                        JArray data = JsonConvert.DeserializeObject<JArray>(s["data"].ToString());
                                        foreach (var d in data)
                                        {
                                            if (d["label"] != null && d["url"] != null)
                                            {
                                                sideBarHTMLContent = sideBarHTMLContent + "<p><a href=\"" + d["url"].ToString() + "\">" + d["label"].ToString() + "</a></p>";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        JObject d = JsonConvert.DeserializeObject<JObject>(s["data"].ToString());
                                        if (d["label"] != null && d["url"] != null)
                                        {
                                            sideBarHTMLContent = sideBarHTMLContent + "<p><a href=\"" + d["url"].ToString() + "\">" + d["label"].ToString() + "</a></p>";
                                        }
                                    }

                                    break;
                                case "image":
                                    // Only the first element of an image array is used, and it is
                                    // inserted as the img source. Image data that is not an array
                                    // is skipped.
                                    if (JToken.Parse(s["data"].ToString()) is JArray)
                                    {
                                        JArray data = JsonConvert.DeserializeObject<JArray>(s["data"].ToString());
                                        if (data.Count > 0)
                                        {
                                            sideBarHTMLContent = sideBarHTMLContent + "<p><img src=\"" + data[0].ToString() + "\" /></p>";
                                        }
                                    }

                                    break;
                                case "text":
                                    // Text data is inserted as is inside a paragraph, so any
                                    // markup in it is kept as HTML.
                                    sideBarHTMLContent = sideBarHTMLContent + "<p>" + s["data"].ToString() + "</p>";
                                    break;
                            }
                        }
                    }

                    //add description for sidebar
                    DescriptionDocumentDto sideBarDescDto = new DescriptionDocumentDto()
                    {
                        Title = "Sidebar",
                        Description = sideBarHTMLContent
                    };

                    // Added for any non-empty sidebar array, even when every entry was skipped.
                    partialDto.Descriptions.Add(sideBarDescDto);
                }
            }

            _logger.Debug("adding related entities if any");
            //related entities
            JObject connected = config["connected"] != null ? JsonConvert.DeserializeObject<JObject>(config["connected"].ToString()) : null;
            if (connected != null)
            {
                // Connected "pdc-item" entries are listed under the "items" category and
                // "pdc-category" entries under "themas". GetDescriptionForCategory returns null
                // for an empty list or an unconfigured key, and that case adds nothing.
                if (connected["pdc-item"] != null)
                {
                    JArray relatedItems = JsonConvert.DeserializeObject<JArray>(connected["pdc-item"].ToString());

                    //add description
                    DescriptionDocumentDto descriptionItemsDocumentDto = this.GetDescriptionForCategory(relatedItems, "items");

                    if (descriptionItemsDocumentDto != null)
                    {
                        partialDto.Descriptions.Add(descriptionItemsDocumentDto);
                    }
                }

                if (connected["pdc-category"] != null)
                {
                    JArray realtedThemes = JsonConvert.DeserializeObject<JArray>(connected["pdc-category"].ToString());

                    //add description
                    DescriptionDocumentDto descriptionThemesDocumentDto = this.GetDescriptionForCategory(realtedThemes, "themas");

                    if (descriptionThemesDocumentDto != null)
                    {
                        partialDto.Descriptions.Add(descriptionThemesDocumentDto);
                    }
                }
            }
        }

        /// <summary>
        /// Parse thema detail records
        /// </summary>
        /// <param name="partialDto">partial dto</param>
        /// <param name="config">config json</param>
        public void ParseThemeDetail(ProductDto partialDto, JObject config)
        {
            // A theme lists its related products under "items" and its sub-themes under
            // "subthemas". Each list becomes its own description, products first.
            if (config["items"] != null)
            {
                JArray relatedProducts = JsonConvert.DeserializeObject<JArray>(config["items"].ToString());

                //add description
                DescriptionDocumentDto descriptionDocumentDto = this.GetDescriptionForCategory(relatedProducts, "items");

                if (descriptionDocumentDto != null)
                {
                    partialDto.Descriptions.Add(descriptionDocumentDto);
                }
            }

            if (config["subthemas"] != null)
            {
                JArray relatedSubThemas = JsonConvert.DeserializeObject<JArray>(config["subthemas"].ToString());

                //add description
                DescriptionDocumentDto descriptionDocumentDto = this.GetDescriptionForCategory(relatedSubThemas, "subthemas");

                if (descriptionDocumentDto != null)
                {
                    partialDto.Descriptions.Add(descriptionDocumentDto);
                }
            }
        }

        /// <summary>
        /// Parase sub thema records
        /// </summary>
        /// <param name="partialDto">partial dto</param>
        /// <param name="config">config json</param>
        public void ParseSubThemeDetail(ProductDto partialDto, JObject config)
        {
            // A sub-theme lists its related products under "items" and its parent themes under
            // "themas". Each list becomes its own description, products first.
            if (config["items"] != null)
            {
                JArray relatedProducts = JsonConvert.DeserializeObject<JArray>(config["items"].ToString());

                //add description
                DescriptionDocumentDto descriptionDocumentDto = this.GetDescriptionForCategory(relatedProducts, "items");

                if (descriptionDocumentDto != null)
                {
                    partialDto.Descriptions.Add(descriptionDocumentDto);
                }
            }

            if (config["themas"] != null)
            {
                JArray relatedThemes = JsonConvert.DeserializeObject<JArray>(config["themas"].ToString());

                //add description
                DescriptionDocumentDto descriptionDocumentDto = this.GetDescriptionForCategory(relatedThemes, "themas");

                if (descriptionDocumentDto != null)
                {
                    partialDto.Descriptions.Add(descriptionDocumentDto);
                }
            }
        }

        /// <summary>
        /// Get description item based on type
        /// </summary>
        /// <param name="relatedItems">json array records</param>
        /// <param name="categoryKey">category key</param>
        /// <returns>description document dto</returns>
        public DescriptionDocumentDto GetDescriptionForCategory(JArray relatedItems, string categoryKey)
        {
            // Returns null when the category key is not configured or the array is null or empty,
            // so callers add a description only when there is something to list.
            Category category = categories.Where(x => x.Key == categoryKey).FirstOrDefault();
            if (relatedItems == null || !relatedItems.Any() || category == null)
            {
                return null;
            }

            // The title shows the category's display name and the number of entries. For example,
            // a category with Value "V" and three entries gives "V (3)".
            DescriptionDocumentDto descriptionDocumentDto = new DescriptionDocumentDto()
            {
                Title = category.Value + " (" + relatedItems.Count.ToString() + ")",
            };

            descriptionDocumentDto.DescriptionItems = new List<DescriptionItemDto>();

            // Each entry must have "id" and "title". Its Id uses the same "<category key>|<id>"
            // form as SearchProducts, so a partial RelatedObject built here can later be resolved
            // through FetchDetail or RelatedSearchProduct.
            foreach (JToken t in relatedItems)
            {
                DescriptionItemDto descriptionItemDto = new DescriptionItemDto()
                {
                    Id = categoryKey + "|" + t["id"].ToString(),
                    Type = categoryKey,
                    Title = t["title"].ToString(),
                    RelatedObject = new BaseDto()
                    {
                        ObjectSource = this.GetType().Namespace,
                        Id = categoryKey + "|" + t["id"].ToString(),
                        Partial = true,
                        StringRepresentation = t["title"].ToString()
                    }
                };

                descriptionDocumentDto.DescriptionItems.Add(descriptionItemDto);
            }

            return descriptionDocumentDto;
        }

        /// <summary>
        /// related search products
        /// </summary>
        /// <param name="productId">product id</param>
        /// <returns>product dto</returns>
        internal ProductDto RelatedSearchProduct(string productId)
        {
            // Stays null for a blank id, an id without a pipe, an unknown category key or an empty
            // response. A caller gets null rather than an empty DTO in each of these cases.
            ProductDto productDto = null;
            using (Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient webClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient())
            {
                if (!string.IsNullOrWhiteSpace(productId))
                {
                    string[] parts = productId.Split('|');
                    if (parts.Length <= 1)
                    {
                        return productDto;
                    }

                    Category category = categories.Where(x => x.Key == parts[0]).FirstOrDefault();
                    if (category == null)
                    {
                        return productDto;
                    }

                    // Uses the same detail endpoint as FetchDetail, but only the title is read
                    // from the response.
                    string url = HandlerSettings.XmlUrl.Replace("%TYPE%", category.Key).Replace("%ID%", parts[1]);
                    //fetch category
                    string response = webClient.DownloadString(url);

                    if (!string.IsNullOrEmpty(response))
                    {
                        JObject jsonData = JsonConvert.DeserializeObject<JObject>(response);

                        // Builds a lightweight partial product that keeps the given Id unchanged,
                        // takes the response's "title" as its Name and is marked as a product
                        // entity.
                        productDto = new ProductDto()
                        {
                            Partial = true,
                            Id = productId,
                            Name = jsonData["title"].ToString(),
                            ObjectSource = this.GetType().Namespace,
                            RelatedEntityFqdn = EntityFqdn.Product,
                            CategoryName = category.Value
                        };
                    }
                }
            }

            return productDto;
        }
    }
}
