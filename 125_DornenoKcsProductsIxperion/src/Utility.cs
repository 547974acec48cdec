/*
 * Searches an OpenSearch Atom feed page by page and turns each entry into a partial product
 * record, then downloads a per-product XML document to fill in that record. The search follows the
 * feed's startIndex and itemsPerPage values to build the next page URL, and each entry's link
 * becomes the product Id through FixId. Filling details reads costs, publish period, authority and
 * e-form from the detail XML. It then runs two XSLT transforms over the same text to produce
 * external and internal description documents. URLs come from HandlerSettings templates, with the
 * query or Id substituted for the %Q% and %ID% placeholders.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Products.Dtos;
using System.Collections.Generic;
using System.Xml;
using Dorneno.Kcs.Core.Resources;
using System.Net;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using System.Web;
using System.Collections.Specialized;
using System.Globalization;

namespace Dorneno.Kcs.Products.Ixperion
{
    using log4net;

    /// <summary>
    /// Each public method creates and disposes its own web client, so an instance holds no state
    /// besides its logger.
    /// </summary>
    public class Utility : IDisposable
    {
        #region private

        private ILog _logger;
        public Utility()
        {
            // The logger is named after this type, so its messages can be filtered apart from
            // other handlers.
            _logger = LogManager.GetLogger(typeof(Utility));
        }

        #endregion

        #region FullTextSearch
        /// <summary>
        /// A maxResults of -1 means no limit. totalResults is -1 when the first page cannot be
        /// read, and 0 when its totalResults text is not an integer. Example: with maxResults 25
        /// and 40 reported results over pages of 10, three requests are made and the third stops
        /// after 5 entries.
        /// </summary>
        public List<ProductDto> FullTextSearchProducts(string query, int maxResults, out int totalResults)
        {
            var products = new List<ProductDto>();

            var searchUrl = HandlerSettings.OpenSearchUrl;
            // The query is escaped before substitution, so spaces and ampersands cannot break the
            // URL.
            searchUrl = searchUrl.Replace("%Q%", Uri.EscapeDataString(query));
            int index = 0;
            // -1 means the total is not known yet. It is filled from the first page only.
            totalResults = -1;

            using (var client = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient())
            {
                // Either limit can be switched off by -1. Paging continues until the requested
                // count or the reported total is reached.
                while ((index < maxResults || maxResults == -1) && (index < totalResults || totalResults == -1))
                {
                    _logger.Debug(String.Format("Searching PDC through URL: {0}", searchUrl));
                    string result = client.DownloadString(searchUrl);

                    XmlDocument xd = new XmlDocument();
                    xd.LoadXml(result);
                    XmlNamespaceManager nsManager = new XmlNamespaceManager(xd.NameTable);
                    nsManager.AddNamespace("atom", "http://www.w3.org/2005/Atom");
                    nsManager.AddNamespace("os", @"http://a9.com/-/spec/opensearch/1.1/");

                    XmlNode xn = xd.SelectSingleNode("atom:feed/os:totalResults", nsManager);
                    XmlNode startIndex = xd.SelectSingleNode("atom:feed/os:startIndex", nsManager);
                    XmlNode itemsPerPage = xd.SelectSingleNode("atom:feed/os:itemsPerPage", nsManager);

                    // Because && binds tighter than ||, the totalResults node is required only on
                    // the first page, while startIndex and itemsPerPage are required on every
                    // page.
                    if (totalResults == -1 && xn == null ||
                        startIndex == null || itemsPerPage == null)
                    {
                        _logger.Warn(@"Result from iXperion does not contain totalResults, startIndex or itemsPerPage node. Cannot return results");
                        break;
                    }
                    else if (totalResults == -1 && xn != null && !int.TryParse(xn.InnerText, out totalResults))
                    {
                        // TryParse has already set totalResults to 0 at this point, and that is
                        // what the caller receives.
                        _logger.Error("totalResults node does not contain a valid integer value. Cannot continue");
                        break;
                    }
                    else
                    {
                        int startIndexValue;
                        int itemsPerPageValue;
                        if (!int.TryParse(startIndex.InnerText, out startIndexValue) ||
                            !int.TryParse(itemsPerPage.InnerText, out itemsPerPageValue))
                        {
                            _logger.Error(@"startIndex node or itemsPerPage node contains invalid integer value. Cannot continue");
                            break;
                        }
                        else
                        {
                            XmlNodeList entries = xd.SelectNodes("atom:feed/atom:entry", nsManager);
                            // An empty page ends paging even when the reported total has not been
                            // reached. This stops the loop from repeating requests when the server
                            // returns fewer entries than it reports.
                            if ((entries == null || entries.Count == 0))
                            {
                                _logger.Warn("No entries found in response in " + searchUrl);
                                break;
                            }

                            // index rises for every entry seen, including skipped ones, so
                            // maxResults limits entries read rather than products returned.
                            for (int i = 0; i < entries.Count && (index < maxResults || maxResults == -1) && (index < totalResults || totalResults == -1); i++, index++)
                            {
                                ProductDto p = GetProductDto(entries[i], nsManager);
                                if (p == null) continue;
                                p.Query = query;

                                products.Add(p);
                            }

                            // The URL is rebuilt from the template rather than extended, so
                            // "&start=" never appears twice.
                            searchUrl = HandlerSettings.OpenSearchUrl;
                            searchUrl = searchUrl.Replace("%Q%", Uri.EscapeDataString(query));
                            // The next start is this page's start plus its size: startIndex 1 and
                            // itemsPerPage 10 give start=11. Invariant culture keeps the number in
                            // plain ASCII digits.
                            searchUrl = searchUrl + "&start=" + Convert.ToString((startIndexValue + itemsPerPageValue), CultureInfo.InvariantCulture);
                        }
                    }
                }
            }
            return products;
        }

        /// <summary>
        /// Namespace-aware lookup that returns an empty string instead of null when the node is
        /// missing.
        /// </summary>
        private static string GetXpathString(XmlNode node, string xPathQuery, XmlNamespaceManager nsm)
        {
            XmlNode item = node.SelectSingleNode(xPathQuery, nsm);
            return item != null ? item.InnerText : String.Empty;
        }

        /// <summary>
        /// Updates and returns the instance it is given. A null input returns null without any
        /// download, though a web client is still created and disposed.
        /// </summary>
        public ProductDto FillProductDetailFromPartial(ProductDto partialDto)
        {
            using (Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient kcsWebClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient())
            {
                if (partialDto != null)
                {
                    // The Id is inserted into the URL unescaped.
                    String result = kcsWebClient.DownloadString(HandlerSettings.XmlUrl.Replace("%ID%", partialDto.Id));

                    XmlDocument xdDetails = new XmlDocument();
                    // The raw text is patched before LoadXml because an "&nbsp" entity would make
                    // the XML parser throw. The patched text is also what both XSLT transforms
                    // receive.
                    result = result.Replace("&nbsp;", " ").Replace("&nbsp", " ");
                    xdDetails.LoadXml(result);
                    // Scalar fields are set first, and descriptions follow from the same patched
                    // text.
                    SetProductDetails(xdDetails, partialDto);

                    // Any descriptions already on the record are replaced, not appended to.
                    partialDto.Descriptions = new List<DescriptionDocumentDto>();

                    var externalDescriptionHtml = HandlerSettings.Xslt;
                    externalDescriptionHtml = StringFunctions.Transform(externalDescriptionHtml, result);

                    if (!String.IsNullOrEmpty(externalDescriptionHtml))
                    {
                        // The declaration is prepended before parsing, so the transform output
                        // must be a single well-formed element for LoadXml to accept it.
                        externalDescriptionHtml = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>" + externalDescriptionHtml;

                        XmlDocument descriptionBodyDoc = new XmlDocument();
                        descriptionBodyDoc.LoadXml(externalDescriptionHtml);

                        // Description elements are taken from any depth of the transform output.
                        XmlNodeList descriptionNodes = descriptionBodyDoc.SelectNodes("//Description");
                        if (descriptionNodes != null && descriptionNodes.Count > 0)
                        {
                            foreach (XmlNode descriptionNode in descriptionNodes)
                            {
                                // External descriptions whose text is only tags or whitespace are
                                // skipped. The kept text is HTML-decoded and then wrapped in a
                                // minimal HTML page.
                                if (string.IsNullOrEmpty(HtmlRemoval.RemoveTags(descriptionNode.InnerText).Trim()))
                                {
                                    continue;
                                }
                                string descriptionBody = "<html><body>" + WebUtility.HtmlDecode(descriptionNode.InnerText) + "</body></html>";
                                var descriptionDto = new DescriptionDocumentDto { Description = descriptionBody };
                                if ((descriptionNode.Attributes != null) && (descriptionNode.Attributes.Count > 0))
                                {
                                    // The title is read only when the node carries attributes.
                                    descriptionDto.Title = descriptionNode.Attributes["Title"].Value;
                                }
                                partialDto.Descriptions.Add(descriptionDto);
                            }
                        }
                    }

                    var internalDescriptionHtml = HandlerSettings.InternalXslt;
                    internalDescriptionHtml = StringFunctions.Transform(internalDescriptionHtml, result);

                    if (!String.IsNullOrEmpty(internalDescriptionHtml))
                    {
                        internalDescriptionHtml = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>" + internalDescriptionHtml;

                        XmlDocument descriptionBodyDoc = new XmlDocument();
                        descriptionBodyDoc.LoadXml(internalDescriptionHtml);

                        XmlNodeList descriptionNodes = descriptionBodyDoc.SelectNodes("//Description");
                        if (descriptionNodes != null && descriptionNodes.Count > 0)
                        {
                            foreach (XmlNode descriptionNode in descriptionNodes)
                            {
                                // Internal descriptions are skipped only when their text is empty,
                                // and they are wrapped without HTML decoding.
                                if (string.IsNullOrEmpty(descriptionNode.InnerText))
                                {
                                    continue;
                                }
                                string descriptionBody = "<html><body>" + descriptionNode.InnerText + "</body></html>";
                                var descriptionDto = new DescriptionDocumentDto { Description = descriptionBody };
                                if ((descriptionNode.Attributes != null) && (descriptionNode.Attributes.Count > 0))
                                {
                                    descriptionDto.Title = descriptionNode.Attributes["Title"].Value;
                                }
                                // The flag keeps internal descriptions apart from external ones in
                                // the shared list.
                                descriptionDto.IsInternal = true;
                                partialDto.Descriptions.Add(descriptionDto);
                            }
                        }
                    }

                    // The source is the namespace of the runtime type, which matches what
                    // GetProductDto sets on search results.
                    partialDto.ObjectSource = GetType().Namespace;
                    // Runs last, after Links and the other fields have been filled.
                    ProductUtility.OverridePrefillEFormUrlFromCache(partialDto);
                }
            }

            return partialDto;
        }

        /// <summary>
        /// XPaths are relative to the root element and use no namespaces. Missing elements give
        /// empty strings or DateTime.MinValue rather than errors.
        /// </summary>
        private void SetProductDetails(XmlDocument xd, ProductDto partialDto)
        {
            partialDto.Costs = GetStringValue(xd.DocumentElement, "costs");
            partialDto.PublishPeriod = new PeriodDto
            {
                StartDate = GetDateValue(xd.DocumentElement, "showfrom"),
                EndDate = GetDateValue(xd.DocumentElement, "showuntil")
            };
            // Authorities is always replaced by a single entry, even when its name is empty.
            partialDto.Authorities = new List<CodeValueDto> { new CodeValueDto() };
            partialDto.Authorities[0].Name = GetStringValue(xd.DocumentElement, "bevoegd_gezag/item");
            string eForm = GetStringValue(xd.DocumentElement, "formulier");
            // Without a formulier value, Links is left as it was.
            if (eForm.Length > 0)
            {
                partialDto.Links = new List<LinkDto> { new LinkDto() };
                partialDto.Links[0].Name = Resources.ToString("Eform");
                // If setting UriText throws, the error is logged and Links is cleared so that no
                // link without a URL remains.
                try
                {
                    partialDto.Links[0].UriText = eForm;
                    _logger.Debug("Found eform for pdc - URL is - " + eForm);
                }
                catch (Exception ex)
                {
                    _logger.Error(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
                    partialDto.Links = null;
                }
            }
        }

        /// <summary>
        /// An empty or missing value gives DateTime.MinValue. Any other text must be in XML date
        /// format, or XmlConvert throws FormatException.
        /// </summary>
        private static DateTime GetDateValue(XmlNode xn, String xpath)
        {
            String dateValue = GetStringValue(xn, xpath);
            return dateValue.Length == 0 ? DateTime.MinValue : XmlConvert.ToDateTime(dateValue, XmlDateTimeSerializationMode.Local);
        }

        private static String GetStringValue(XmlNode xn, String xpath)
        {
            XmlNode node = xn.SelectSingleNode(xpath);
            return node != null ? node.NodeType == XmlNodeType.Attribute ? node.Value : node.InnerText : string.Empty;
        }

        /// <summary>
        /// Builds a partial record that needs a detail fetch. The Id comes from the text of
        /// atom:link, not from an href attribute.
        /// </summary>
        private ProductDto GetProductDto(XmlNode entry, XmlNamespaceManager nsm)
        {
            if (entry == null)
            {
                return null;
            }

            ProductDto productDto = new ProductDto();
            productDto.Id = GetXpathString(entry, "atom:link", nsm);
            FixId(productDto);
            productDto.Name = GetXpathString(entry, "atom:title", nsm);
            productDto.ObjectSource = GetType().Namespace;
            // The caption resource key is the namespace followed by ".HandlerSettingName".
            productDto.ObjectSourceCaption = Resources.ToString(productDto.ObjectSource + ".HandlerSettingName");
            productDto.RelatedEntityFqdn = EntityFqdn.Product;
            productDto.Partial = true;

            return productDto;
        }

        /// <summary>
        /// Turns a link into a bare Id. "x?item=42&amp;id=7" gives "42" because item is preferred,
        /// and "x?id=7" gives "7". A value without "?" is kept whole.
        /// </summary>
        private void FixId(BaseDto dto)
        {
            String url = dto.Id;
            if (dto.Id.Contains("?"))
            {
                NameValueCollection nvc = HttpUtility.ParseQueryString(dto.Id.Substring(dto.Id.IndexOf("?", StringComparison.OrdinalIgnoreCase) + 1));
                dto.Id = !String.IsNullOrEmpty(nvc["item"]) ? nvc["item"] : nvc["id"];
            }

            // Fallback scan for "?id=" when query parsing gave nothing. If "?id=" is absent, the
            // Id stays the full URL.
            if (!String.IsNullOrEmpty(dto.Id)) return;

            // This point is reached only when a query string exists but yields neither item nor
            // id, so the full URL is restored first.
            dto.Id = url;
            int i = dto.Id.IndexOf("?id=", StringComparison.OrdinalIgnoreCase);
            if (i == -1) return;
            // The Id runs from just after "?id=" up to the next "&" or the end of the string. For
            // "a?id=9&b=1" this gives "9".
            int j = dto.Id.IndexOf("&", i + 4, StringComparison.OrdinalIgnoreCase);
            if (j == -1) j = dto.Id.Length;
            dto.Id = dto.Id.Substring(i + 4, j - (i + 4));
        }
        #endregion FullTextSearch

        #region RelatedSearch

        /// <summary>
        /// An empty or null Id returns null without a request. The name comes from the "titel"
        /// element, and no descriptions or costs are read.
        /// </summary>
        public ProductDto RelatedSearchProduct(String productId)
        {
            ProductDto productDto = null;
            if (!string.IsNullOrEmpty(productId))
            {
                using (Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient kcsWebClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient())
                {
                    String result = kcsWebClient.DownloadString(HandlerSettings.XmlUrl.Replace("%ID%", productId));

                    XmlDocument xdDetails = new XmlDocument();
                    // Unlike FillProductDetailFromPartial, the downloaded text is parsed without
                    // replacing &nbsp.
                    xdDetails.LoadXml(result);

                    productDto = new ProductDto
                    {
                        Partial = true,
                        Id = productId,
                        Name = GetStringValue(xdDetails.DocumentElement, "titel"),
                        PublishPeriod = new PeriodDto
                        {
                            StartDate = GetDateValue(xdDetails.DocumentElement, "showfrom"),
                            EndDate = GetDateValue(xdDetails.DocumentElement, "showuntil"),
                        },
                        ObjectSource = GetType().Namespace,
                        RelatedEntityFqdn = EntityFqdn.Product
                    };
                }
            }

            return productDto;
        }

        #endregion

        /// <summary>
        /// Nothing is released here, because web clients are disposed inside each method.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
