/*
 * Fetches product data from SimSite Atom/OpenSearch XML feeds, building the URLs from
 * HandlerSettings templates, and turns it into ProductDto objects. SearchProductByQuery pages
 * through search results, while SearchProductById and RelatedSearchProduct read the first entry of
 * a feed fetched by id. GetProductDto builds a partial DTO from one entry.
 * FillProductDetailFromPartial downloads the detail feed again to add authorities, a deeplink, the
 * e-form link and descriptions. The web client is created lazily by whichever method first needs
 * it and is released by Dispose.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Products.Dtos;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using log4net;

namespace Dorneno.Kcs.Products.SimSite
{
    internal class SimSiteHelper : IDisposable
    {
        /// <summary>
        /// The client is either injected or created lazily as a KcsWebClient. Once set it is reused
        /// by every download and disposed in Dispose, however it was obtained.
        /// </summary>
        private IWebClient _webClient;
        private ILog _logger;
        
        internal SimSiteHelper(IWebClient webClient)
        {
            _webClient = webClient;
            _logger = LogManager.GetLogger(typeof(SimSiteHelper));
        }

        /// <summary>
        /// Returns partial DTOs only, each tagged with the query; details are not filled here.
        /// Download and XML parse errors are not caught and propagate to the caller.
        /// </summary>
        internal List<ProductDto> SearchProductByQuery(string query)
        {
            List<ProductDto> productList = new List<ProductDto>();

            string openSearchUrl = HandlerSettings.OpenSearchUrl;

            // The query is URL encoded before it is substituted.
            openSearchUrl = openSearchUrl.Replace("%q%", Uri.EscapeDataString(query ?? string.Empty));
            openSearchUrl = openSearchUrl.Replace("%view%", HandlerSettings.View);
            openSearchUrl = openSearchUrl.Replace("%customerid%", HandlerSettings.CustomerId);

            if (_webClient == null)
            {
                _webClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient();
            }

            // Counts every entry read across all pages, including any that yield no DTO, and
            // decides when paging stops.
            int counter = 0;
            while (true)
            {
                _logger.Debug(string.Format("Searching PDC through URL: {0}", openSearchUrl));

                string xml = _webClient.DownloadString(openSearchUrl);

                _logger.Debug(string.Format("Product details XML: {0}", xml));

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);

                XmlNamespaceManager nsm = new XmlNamespaceManager(doc.NameTable);
                nsm.AddNamespace("atom", "http://www.w3.org/2005/Atom");
                nsm.AddNamespace("os", "http://a9.com/-/spec/opensearch/1.1/");

                // totalResults is only checked for presence; paging relies on startIndex and
                // itemsPerPage alone.
                XmlNode totalResultNode = doc.SelectSingleNode("atom:feed/os:totalResults", nsm);
                XmlNode startIndexNode = doc.SelectSingleNode("atom:feed/os:startIndex", nsm);
                XmlNode itemsPerPageNode = doc.SelectSingleNode("atom:feed/os:itemsPerPage", nsm);

                if (totalResultNode != null && startIndexNode != null && itemsPerPageNode != null)
                {
                    int startIndex = 0;
                    int pageItemCount = 0;

                    // A non-numeric startIndex or itemsPerPage ends paging and returns what has
                    // been collected so far.
                    if (!int.TryParse(startIndexNode.InnerText, out startIndex) || !int.TryParse(itemsPerPageNode.InnerText, out pageItemCount))
                    {
                        _logger.Error("startIndex node or itemsPerPage node contains invalid integer value. Cannot continue");
                        break;
                    }

                    XmlNodeList productNodeList = doc.SelectNodes("atom:feed/atom:entry", nsm);
                    if (productNodeList == null)
                    {
                        _logger.Warn("No entries found in response");
                        break;
                    }

                    for (int i = 0; i < productNodeList.Count; i++)
                    {
                        ProductDto dto = GetProductDto(productNodeList[i], nsm);
                        if (dto != null)
                        {
                            dto.Query = query;

                            productList.Add(dto);
                        }

                        counter++;
                    }

                    // Paging stops when fewer entries have been seen than the end of this page.
                    // Example: startIndex 0, itemsPerPage 10 and 10 entries give a counter of 10,
                    // which is not below 10, so the next page is requested with start=10. If that
                    // page reports startIndex 10 and holds 7 entries, the counter of 17 is below
                    // 20 and the loop ends. A full last page leads to one more request, whose
                    // empty result ends the loop.
                    if (counter < startIndex + pageItemCount)
                    {
                        break;
                    }

                    // The URL is rebuilt from the template each time, so only one start parameter
                    // is appended rather than one per page. Because it is joined with an
                    // ampersand, the template must already contain a query string.
                    openSearchUrl = HandlerSettings.OpenSearchUrl;
                    openSearchUrl = openSearchUrl.Replace("%q%", Uri.EscapeDataString(query ?? string.Empty));
                    openSearchUrl = openSearchUrl.Replace("%view%", HandlerSettings.View);
                    openSearchUrl = openSearchUrl.Replace("%customerid%", HandlerSettings.CustomerId);

                    openSearchUrl = openSearchUrl + "&start=" +
                                    Convert.ToString(startIndex + pageItemCount, CultureInfo.InvariantCulture);
                }
                else
                {
                    _logger.Warn("Result from SimSite does not contain totalResults, startIndex or itemsPerPage node. Cannot return results");
                    break;
                }
            }

            return productList;
        }

        /// <summary>
        /// Returns a list with at most one fully filled DTO, built from the first entry of the
        /// XmlUrl feed with %ID% replaced by the id. An empty id, missing paging nodes or no
        /// entries give an empty list.
        /// </summary>
        internal List<ProductDto> SearchProductById(string productId)
        {
            List<ProductDto> productList = new List<ProductDto>();

            if (!string.IsNullOrEmpty(productId))
            {
                if (_webClient == null)
                {
                    _webClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient();
                }

                string url = HandlerSettings.XmlUrl.Replace("%ID%", productId);
                url = url.Replace("%customerid%", HandlerSettings.CustomerId);

                string xml = _webClient.DownloadString(url);

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);

                XmlNamespaceManager nsm = new XmlNamespaceManager(doc.NameTable);
                nsm.AddNamespace("atom", "http://www.w3.org/2005/Atom");
                nsm.AddNamespace("os", "http://a9.com/-/spec/opensearch/1.1/");

                XmlNode totalResultNode = doc.SelectSingleNode("atom:feed/os:totalResults", nsm);
                XmlNode startIndexNode = doc.SelectSingleNode("atom:feed/os:startIndex", nsm);
                XmlNode itemsPerPageNode = doc.SelectSingleNode("atom:feed/os:itemsPerPage", nsm);

                if (totalResultNode != null && startIndexNode != null && itemsPerPageNode != null)
                {
                    XmlNodeList productNodeList = doc.SelectNodes("atom:feed/atom:entry", nsm);
                    if (productNodeList == null)
                    {
                        _logger.Warn("No entries found in response");
                        return productList;
                    }

                    // The XmlNodeList indexer returns null when the list is empty, and
                    // GetProductDto turns that into a null DTO.
                    ProductDto dto = GetProductDto(productNodeList[0], nsm);
                    if (dto != null)
                    {
                        // This downloads the XmlUrl feed again, this time keyed on the id parsed
                        // from the entry's link.
                        dto = FillProductDetailFromPartial(dto);

                        productList.Add(dto);
                    }

                }
            }

            return productList;
        }

        /// <summary>
        /// Mutates and returns the same DTO, replacing its PublishPeriod, Authorities, Links and
        /// Descriptions; a null input is returned as null without any download. The detail feed is
        /// queried with paths relative to its document element.
        /// </summary>
        internal ProductDto FillProductDetailFromPartial(ProductDto partialDto)
        {
            if (partialDto != null)
            {
                if (_webClient == null)
                {
                    _webClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient();
                }

                string url = HandlerSettings.XmlUrl.Replace("%ID%", partialDto.Id);
                url = url.Replace("%customerid%", HandlerSettings.CustomerId);

                string xml = _webClient.DownloadString(url);

                xml = xml.Replace("€", "&#8364;");

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);

                XmlNamespaceManager nsm = new XmlNamespaceManager(doc.NameTable);
                nsm.AddNamespace("atom", "http://www.w3.org/2005/Atom");
                nsm.AddNamespace("os", "http://a9.com/-/spec/opensearch/1.1/");
                
                _logger.Debug(("Value of sim site url xml " + xml));

                partialDto.PublishPeriod = new PeriodDto();

                // A single authority entry is always created, named from the content's
                // bevoegdgezag element.
                partialDto.Authorities = new List<CodeValueDto> { new CodeValueDto() };
                partialDto.Authorities[0].Name = ProductUtility.GetXpathString(doc.DocumentElement, "atom:entry/atom:content/atom:bevoegdgezag", nsm);

                if (doc.DocumentElement != null)
                {
                    XmlNode linkNode = doc.DocumentElement.SelectSingleNode("atom:entry/atom:link", nsm);
                    if (linkNode != null && linkNode.Attributes != null && linkNode.Attributes["href"] != null && !string.IsNullOrEmpty(linkNode.Attributes["href"].Value))
                    {
                        partialDto.SourceApplicationDeeplink = linkNode.Attributes["href"].Value;
                    }
                }

                _logger.Debug("e-form xpath query:" + HandlerSettings.EformXpathQuery);
                // The e-form XPath comes from settings, and GetEformLink scans the node's text for
                // links.
                string eformNode = ProductUtility.GetXpathString(doc.DocumentElement, HandlerSettings.EformXpathQuery, nsm);

                _logger.Debug("Value of eform node " + eformNode);
                partialDto.Links = GetEformLink(eformNode);

                partialDto.Descriptions = new List<DescriptionDocumentDto>();

                if (doc.DocumentElement != null)
                {
                    XmlNode entryNode = doc.DocumentElement.SelectSingleNode("atom:entry", nsm);

                    // If there is no entry, the XML stays empty, and that empty string is still
                    // passed to both transforms.
                    string xmlData = string.Empty;
                    if (entryNode != null)
                    {
                        xmlData = entryNode.OuterXml;
                    }
                    // Namespaces are stripped so both XSLTs see unqualified element names.
                    xmlData = ProductUtility.RemoveNamespaces(xmlData);

                    _logger.Debug("entry xml " + xmlData);

                    string descriptionXml = StringFunctions.Transform(HandlerSettings.Xslt, xmlData);
                    _logger.Debug("value of external xml description is as follows " + descriptionXml);

                    if (!string.IsNullOrEmpty(descriptionXml))
                    {
                        // A declaration is prefixed before the transform output is parsed, and
                        // each Description element in it becomes one description document.
                        descriptionXml = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>" + descriptionXml;
                        XmlDocument descriptionXmlDoc = new XmlDocument();
                        descriptionXmlDoc.LoadXml(descriptionXml);

                        XmlNodeList descriptionNodeList = descriptionXmlDoc.SelectNodes("//Description");

                        if (descriptionNodeList != null && descriptionNodeList.Count > 0)
                        {
                            foreach (XmlNode descriptionNode in descriptionNodeList)
                            {
                                // External descriptions whose text is empty after removing tags
                                // and trimming are dropped. The internal ones below are dropped
                                // only when their raw text is empty.
                                if (!string.IsNullOrEmpty(HtmlRemoval.RemoveTags(descriptionNode.InnerText).Trim()))
                                {
                                    string description = "<html><body>" + descriptionNode.InnerText + "</body></html>";
                                    description = ProductUtility.ConvertRelativeToAboluteImageSource(description, HandlerSettings.BaseUrl);

                                    DescriptionDocumentDto descriptionDocumentDto = new DescriptionDocumentDto();
                                    descriptionDocumentDto.Description = description;

                                    if (descriptionNode.Attributes != null && descriptionNode.Attributes.Count > 0)
                                    {
                                        if (descriptionNode.Attributes["Title"] != null)
                                        {
                                            descriptionDocumentDto.Title = descriptionNode.Attributes["Title"].Value;
                                        }

                                        if (descriptionNode.Attributes["DisplayOrder"] != null && !string.IsNullOrEmpty(descriptionNode.Attributes["DisplayOrder"].Value))
                                        {
                                            // Convert.ToInt32 throws on a non-numeric
                                            // DisplayOrder, which aborts the whole fill.
                                            descriptionDocumentDto.DisplayOrder = Convert.ToInt32(descriptionNode.Attributes["DisplayOrder"].Value);
                                        }
                                    }

                                    descriptionDocumentDto.Description = HtmlParser.ReplaceMailToAnchorTagWithPlainText(descriptionDocumentDto.Description);

                                    partialDto.Descriptions.Add(descriptionDocumentDto);
                                    _logger.Debug("value of desription " + descriptionDocumentDto.Description);
                                    _logger.Debug("value of title " + descriptionDocumentDto.Title);
                                }
                            }
                        }
                    }

                    _logger.Debug("Total product count of partial dto is " + partialDto.Descriptions.Count);

                    string internalDescriptionXml = StringFunctions.Transform(HandlerSettings.InternalXslt, xmlData);
                    _logger.Debug("value of internal xml description is as follows " + internalDescriptionXml);
                    List<DescriptionDocumentDto> combineDescriptionDto = new List<DescriptionDocumentDto>();

                    if (!string.IsNullOrEmpty(internalDescriptionXml))
                    {
                        internalDescriptionXml = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>" + internalDescriptionXml;
                        XmlDocument descriptionXmlDoc = new XmlDocument();
                        descriptionXmlDoc.LoadXml(internalDescriptionXml);

                        XmlNodeList descriptionNodeList = descriptionXmlDoc.SelectNodes("//Description");

                        if (descriptionNodeList != null && descriptionNodeList.Count > 0)
                        {
                            foreach (XmlNode descriptionNode in descriptionNodeList)
                            {
                                if (!string.IsNullOrEmpty(descriptionNode.InnerText))
                                {
                                    string description = "<html><body>" + descriptionNode.InnerText + "</body></html>";
                                    description = ProductUtility.ConvertRelativeToAboluteImageSource(description, HandlerSettings.BaseUrl);

                                    DescriptionDocumentDto descriptionDocumentDto = new DescriptionDocumentDto();
                                    descriptionDocumentDto.Description = description;

                                    if (descriptionNode.Attributes != null && descriptionNode.Attributes.Count > 0)
                                    {
                                        if (descriptionNode.Attributes["Title"] != null)
                                        {
                                            descriptionDocumentDto.Title = descriptionNode.Attributes["Title"].Value;
                                        }

                                        if (descriptionNode.Attributes["DisplayOrder"] != null && !string.IsNullOrEmpty(descriptionNode.Attributes["DisplayOrder"].Value))
                                        {
                                            descriptionDocumentDto.DisplayOrder = Convert.ToInt32(descriptionNode.Attributes["DisplayOrder"].Value);
                                        }
                                    }

                                    // Internal descriptions marked Merge="True", in any case, are
                                    // collected and combined into one document using the product's
                                    // query; all others are added on their own.
                                    descriptionDocumentDto.IsInternal = true;
                                    descriptionDocumentDto.Description = HtmlParser.ReplaceMailToAnchorTagWithPlainText(descriptionDocumentDto.Description);

                                    if (descriptionNode.Attributes != null && descriptionNode.Attributes["Merge"] != null && string.Compare(descriptionNode.Attributes["Merge"].Value, "True", StringComparison.OrdinalIgnoreCase) == 0)
                                    {
                                        combineDescriptionDto.Add(descriptionDocumentDto);
                                    }
                                    else
                                    {
                                        partialDto.Descriptions.Add(descriptionDocumentDto);
                                    }
                                }
                            }
                        }

                        if (combineDescriptionDto != null && combineDescriptionDto.Count > 0)
                        {
                            // The merged document is appended after the unmerged ones, before the
                            // final sort.
                            DescriptionDocumentDto combinedDocumentDto = ProductUtility.MergeInternalDescriptionDocumentList(combineDescriptionDto, partialDto.Query);
                            if (combinedDocumentDto != null)
                            {
                                partialDto.Descriptions.Add(combinedDocumentDto);
                            }
                        }
                    }
                }

                // Sorting happens after all sources are added, so DescriptionDocumentComparer sets
                // the final order, not insertion order.
                partialDto.Descriptions.Sort(new DescriptionDocumentComparer());
                // The related-search handler matches against this namespace value to decide which
                // objects belong to this source.
                partialDto.ObjectSource = GetType().Namespace;

                ProductUtility.OverridePrefillEFormUrlFromCache(partialDto);
            }

            return partialDto;
        }

        /// <summary>
        /// Builds a partial DTO from one Atom entry. It returns null only for a null entry;
        /// otherwise the DTO's Id is null when the link has no product parameter.
        /// </summary>
        private ProductDto GetProductDto(XmlNode entry, XmlNamespaceManager nsm)
        {
            if (entry == null)
            {
                return null;
            }

            ProductDto dto = new ProductDto{ Partial = true};

            XmlNode linkNode = entry.SelectSingleNode("atom:link", nsm);
            if (linkNode != null && linkNode.Attributes != null && linkNode.Attributes["href"] != null && !string.IsNullOrEmpty(linkNode.Attributes["href"].Value))
            {
                dto.Id = linkNode.Attributes["href"].Value;
                // The offset 9 is the length of "&product=". For example, "x?a=1&product=42&b=2"
                // gives the id "42", and if nothing follows the parameter the id runs to the end
                // of the string. "?product=" is accepted as well; if neither is present, the id
                // is left null.
                int startIndex = dto.Id.IndexOf("&product=", StringComparison.OrdinalIgnoreCase);
                if (startIndex == -1)
                {
                    startIndex = dto.Id.IndexOf("?product=", StringComparison.OrdinalIgnoreCase);
                }

                if (startIndex == -1)
                {
                    dto.Id = null;
                }
                else
                {
                    int endIndex = dto.Id.IndexOf("&", startIndex + 9, StringComparison.OrdinalIgnoreCase);

                    if (endIndex == -1)
                    {
                        endIndex = dto.Id.Length;
                    }

                    dto.Id = dto.Id.Substring(startIndex + 9, endIndex - (startIndex + 9));
                }
            }

            dto.Name = ProductUtility.GetXpathString(entry, "atom:title", nsm);

            dto.ObjectSource = GetType().Namespace;
            // The caption is the resource keyed by the namespace plus ".HandlerSettingName".
            dto.ObjectSourceCaption = Resources.ToString(dto.ObjectSource + ".HandlerSettingName");
            
            dto.RelatedEntityFqdn = EntityFqdn.Product;

            // Synonym text is read from the synonym elements and stripped of HTML tags when
            // non-empty.
            dto.Synonyms = ProductUtility.GetXpathStrings(entry, "atom:content/atom:synoniemen/atom:tekst", nsm);
            if (!string.IsNullOrEmpty(dto.Synonyms))
            {
                dto.Synonyms = HtmlRemoval.RemoveTags(dto.Synonyms);
            }

            return dto;
        }

        /// <summary>
        /// Returns the partial DTO for the first entry of the id's feed, without fetching details.
        /// It returns null for an empty id, missing paging nodes or an empty feed. Unlike
        /// SearchProductById it makes only one download.
        /// </summary>
        public ProductDto RelatedSearchProduct(string productId)
        {
            ProductDto dto = null;

            if (!string.IsNullOrEmpty(productId))
            {
                if (_webClient == null)
                {
                    _webClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient();
                }

                string url = HandlerSettings.XmlUrl.Replace("%ID%", productId);
                url = url.Replace("%customerid%", HandlerSettings.CustomerId);

                string xml = _webClient.DownloadString(url);

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);

                XmlNamespaceManager nsm = new XmlNamespaceManager(doc.NameTable);
                nsm.AddNamespace("atom", "http://www.w3.org/2005/Atom");
                nsm.AddNamespace("os", "http://a9.com/-/spec/opensearch/1.1/");

                XmlNode totalResultNode = doc.SelectSingleNode("atom:feed/os:totalResults", nsm);
                XmlNode startIndexNode = doc.SelectSingleNode("atom:feed/os:startIndex", nsm);
                XmlNode itemsPerPageNode = doc.SelectSingleNode("atom:feed/os:itemsPerPage", nsm);

                if (totalResultNode != null && startIndexNode != null && itemsPerPageNode != null)
                {
                    XmlNodeList productNodeList = doc.SelectNodes("atom:feed/atom:entry", nsm);
                    if (productNodeList == null)
                    {
                        _logger.Warn("No entries found in response");
                        return dto;
                    }

                    dto = GetProductDto(productNodeList[0], nsm);

                    if (dto != null)
                    {
                        dto.Partial = true;
                    }
                }
            }

            return dto;
        }

        /// <summary>
        /// Returns at most one link: the first link in the e-form HTML whose text contains
        /// SIMEFORM.PHP in any case, made absolute against BaseUrl and named "Formulier". Errors
        /// during extraction are logged, and whatever was built so far is returned.
        /// </summary>
        private List<LinkDto> GetEformLink(string inputText)
        {
            List<LinkDto> links = new List<LinkDto>();

            try
            {
                if (!string.IsNullOrEmpty(inputText))
                {
                    var eformLinks = StringFunctions.GetLinksFromHtml(inputText);

                    if (eformLinks != null && eformLinks.Count > 0)
                    {
                        _logger.Debug(string.Format("Total {0} links found from e-form node", eformLinks.Count));

                        foreach (string eformLink in eformLinks)
                        {
                            if (!string.IsNullOrEmpty(eformLink) && eformLink.ToUpperInvariant().Contains("SIMEFORM.PHP"))
                            {
                                _logger.Debug(string.Format("Found correct e-form url: {0}", eformLink));

                                links.Add(new LinkDto());
                                // Index 0 is the link just added, because the loop breaks right
                                // after the first add.
                                links[0].UriText = ProductUtility.ConvertRelativeToAboluteLink(eformLink, HandlerSettings.BaseUrl);
                                links[0].Name = "Formulier";


                                break;
                            }
                        }

                    }
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
            }

            return links;
        }

        /// <summary>
        /// Disposes the held web client whatever its origin, including one passed to the
        /// constructor. The field is not cleared, so later calls would reuse the disposed client.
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
