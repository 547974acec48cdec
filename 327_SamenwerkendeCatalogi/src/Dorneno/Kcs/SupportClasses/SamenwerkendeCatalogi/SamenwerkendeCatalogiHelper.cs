/*
 * Queries a product catalogue over HTTP and turns its XML into ProductDto objects. Searches
 * substitute the query into the configured OpenSearch URL template, while detail and related
 * lookups substitute a product id into the XML URL template; each download has the euro sign
 * replaced, is parsed, and its scproduct elements are read through a namespace manager with fixed
 * prefixes. FillProductDetails sets the basic fields, e-form link and source and marks the product
 * partial, and only FetchDetailProductDto adds descriptions by running the product XML through the
 * configured XSLT and then marks it complete. The web client is created on first use, reused by
 * later calls, and released by Dispose.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Products.Dtos;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using log4net;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml;

namespace Dorneno.Kcs.SupportClasses.SamenwerkendeCatalogi
{
    /// <summary>
    /// Handels the SamenwerkendeCatalogi functionality.
    /// </summary>
    public class SamenwerkendeCatalogiHelper : IDisposable
    {
        #region Fields
        /// <summary>
        /// Created lazily by whichever lookup runs first and kept for later calls; only Dispose
        /// releases it.
        /// </summary>
        private IWebClient _webClient;
        private HandlerSettings _settings;
        private string _objectSource;
        private ILog _logger;

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="SamenwerkendeCatalogiHelper"/> class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        /// <param name="objectSource">The object source.</param>
        public SamenwerkendeCatalogiHelper(HandlerSettings settings, string objectSource)
        {
            _settings = settings;
            _objectSource = objectSource;
            _logger = LogManager.GetLogger(typeof(SamenwerkendeCatalogiHelper));
        }
        #endregion


        /// <summary>
        /// Searches the products by query.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <returns></returns>        
        public List<ProductDto> SearchProductsByQuery(string query)
        {
            int totalRecords;

            // -1 means no limit, so every scproduct element in the response is returned.
            return SearchProductsByQuery(query, out totalRecords, -1);
        }

        /// <summary>
        /// Searches the products by query.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <param name="maxRecords">The max records.</param>
        /// <param name="totalRecords">The total records.</param>
        /// <returns></returns>

        public List<ProductDto> SearchProductsByQuery(string query, out int totalRecords, int maxRecords = -1)
        {
            List<ProductDto> productResultList = new List<ProductDto>();

            if (_webClient == null)
            {
                _webClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient();
            }

            string urlString = _settings.OpenSearchUrl;
            // The query is escaped before substitution, e.g. "id kaart" becomes "id%20kaart"; a
            // null query substitutes an empty string. OpenSearchUrl throws a BusinessException
            // when not configured.
            urlString = urlString.Replace("%QUERY%", Uri.EscapeDataString(query ?? string.Empty));
            _logger.Debug(string.Format("Searching PDC through URL: {0}", urlString));

            string result = _webClient.DownloadString(urlString);
            result = ReplaceSpecialSymbols(result);
            _logger.Info(string.Format("Product details XML: {0}", result));

            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(result);

            XmlNamespaceManager nsm = GetXmlNamespaceManager(xmlDocument);

            // The leading // finds scproduct elements at any depth; the prefix resolves through
            // the namespace manager, not through the prefixes in the downloaded document.
            var productList = xmlDocument.SelectNodes("//overheidproduct:scproduct", nsm);
            if (productList != null)
            {
                foreach (XmlNode productNode in productList)
                {
                    ProductDto productDto = new ProductDto() { Query = query };
                    FillProductDetails(productDto, productNode, nsm);

                    productResultList.Add(productDto);
                    // The cap counts products already added, e.g. maxRecords 5 against 12 matches
                    // returns 5 products while totalRecords still reports 12.
                    if ((maxRecords != -1) && (maxRecords <= productResultList.Count))
                    {
                        break;
                    }
                }
            }
            // Counts every matched node, not the possibly capped list.
            totalRecords = productList != null ? productList.Count : 0;
            return productResultList;
        }

        /// <summary>
        /// Fetches the detail product dto.
        /// </summary>
        /// <param name="productDto">The product dto.</param>
        /// <returns></returns>
        internal ProductDto FetchDetailProductDto(ProductDto productDto)
        {
            if (productDto != null)
            {
                if (_webClient == null)
                {
                    _webClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient();
                }

                // The id is inserted as is, with no URL escaping, unlike the search query.
                string urlString = _settings.XmlUrl.Replace("%ID%", productDto.Id);
                _logger.Debug(string.Format("Searching PDC through URL: {0}", urlString));

                string result = _webClient.DownloadString(urlString);
                result = ReplaceSpecialSymbols(result);
                _logger.Info(string.Format("Product details XML: {0}", result));

                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(result);

                XmlNamespaceManager nsm = GetXmlNamespaceManager(xmlDocument);

                // Only the first scproduct element is used; if none is found the fill steps below
                // leave the DTO unchanged, yet Partial is still set to false.
                XmlNode productNode = xmlDocument.SelectSingleNode("//overheidproduct:scproduct", nsm);
                FillProductDetails(productDto, productNode, nsm);
                SetProductDescriptionDetails(productDto, productNode, nsm);

                // Must come after FillProductDetails, which sets Partial to true.
                productDto.Partial = false;
            }

            return productDto;
        }

        /// <summary>
        /// Fetches the related product by its id.
        /// </summary>
        /// <param name="productId">The product Id.</param>
        /// <returns></returns>
        internal ProductDto RelatedSearchProduct(string productId)
        {
            // Stays null for an empty or null id.
            ProductDto productResult = null;
            if (!string.IsNullOrEmpty(productId))
            {
                if (_webClient == null)
                {
                    _webClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient();
                }

                string urlString = _settings.XmlUrl.Replace("%ID%", productId);
                _logger.Debug(string.Format("Searching PDC through URL: {0}", urlString));

                string result = _webClient.DownloadString(urlString);
                result = ReplaceSpecialSymbols(result);
                _logger.Info(string.Format("Product details XML: {0}", result));

                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(result);

                XmlNamespaceManager nsm = GetXmlNamespaceManager(xmlDocument);

                XmlNode searchResultNode = xmlDocument.SelectSingleNode("//overheidproduct:scproduct", nsm);
                // A new DTO is returned even when no scproduct element is found, its fields then
                // left at their defaults; unlike FetchDetailProductDto, no descriptions are loaded
                // and Partial stays true when filled.
                productResult = new ProductDto();

                FillProductDetails(productResult, searchResultNode, nsm);
            }

            return productResult;
        }

        /// <summary>
        /// Fills the product details.
        /// </summary>
        /// <param name="productDto">The product dto.</param>
        /// <param name="scproductNode">The scproduct node.</param>
        /// <param name="nsm">The nsm.</param>
        private void FillProductDetails(ProductDto productDto, XmlNode scproductNode, XmlNamespaceManager nsm)
        {
            // Does nothing when either argument is null, which lets callers pass the result of
            // SelectSingleNode unchecked.
            if (scproductNode != null && productDto != null)
            {
                SetProductProperties(productDto, scproductNode, nsm);
                productDto.Links = GetEformLink(scproductNode, nsm);
                productDto.ObjectSource = _objectSource;
                // The caption is a resource looked up by the object source plus a fixed suffix.
                productDto.ObjectSourceCaption = Kcs.Core.Resources.Resources.ToString(_objectSource + ".HandlerSettingName");

                productDto.Partial = true;
                // Runs after Links is assigned, so it works on the e-form link just read from the
                // XML.
                ProductUtility.OverridePrefillEFormUrlFromCache(productDto);
            }
        }
        /// <summary>
        /// Sets the product properties.
        /// </summary>
        /// <param name="productDto">The product dto node.</param>
        /// <param name="scproductNode">The scproduct node.</param>
        /// <param name="nsm">The nsm.</param>
        private void SetProductProperties(ProductDto productDto, XmlNode scproductNode, XmlNamespaceManager nsm)
        {
            if (scproductNode != null)
            {
                // XPaths here are relative to the scproduct node; missing elements give empty
                // strings through GetXpathString rather than null.
                XmlNode scmetaNode = scproductNode.SelectSingleNode("overheidproduct:meta/overheidproduct:scmeta", nsm);
                if (scmetaNode != null)
                {
                    productDto.Id = GetXpathString(scmetaNode, "overheidproduct:productID", nsm);
                }

                XmlNode owmskernNode = scproductNode.SelectSingleNode("overheidproduct:meta/overheidproduct:owmskern", nsm);
                if (owmskernNode != null)
                {
                    productDto.SourceApplicationDeeplink = GetXpathString(owmskernNode, "dcterms:identifier", nsm);
                    productDto.Name = GetXpathString(owmskernNode, "dcterms:title", nsm);
                    productDto.Language = GetXpathString(owmskernNode, "dcterms:language", nsm);
                    // An absent or unparsable date leaves LastUpdated at DateTime.MinValue, since
                    // TryParse writes that value on failure.
                    DateTime.TryParse(GetXpathString(owmskernNode, "dcterms:modified", nsm), out productDto.LastUpdated);

                    string authority = GetXpathString(owmskernNode, "overheid:authority", nsm);
                    if (!string.IsNullOrEmpty(authority))
                    {
                        // Reads productDto.Id set above, so Id must be filled first; any earlier
                        // Authorities list is replaced by a single entry.
                        productDto.Authorities = new List<CodeValueDto>();
                        CodeValueDto authorityDto = new CodeValueDto()
                        {
                            ProductId = productDto.Id,
                            CodeValueType = CodeValueType.Authority,
                            Name = authority
                        };

                        productDto.Authorities.Add(authorityDto);
                    }
                }
            }
        }

        /// <summary>
        /// Filles the product description details.
        /// </summary>
        /// <param name="productDto">The product dto.</param>
        /// <param name="scproductNode">The scproduct node.</param>
        private void SetProductDescriptionDetails(ProductDto productDto, XmlNode scproductNode, XmlNamespaceManager nsm)
        {
            try
            {
                if (productDto != null && scproductNode != null)
                {
                    // Replaced by an empty list before any processing, so a later failure leaves
                    // no descriptions, or only those added before it.
                    productDto.Descriptions = new List<DescriptionDocumentDto>();
                    // The steps are: decode the product XML, HTML-decode it, encode stray
                    // less-than signs, apply the XSLT, then parse the output and turn each
                    // Description element into a DescriptionDocumentDto.
                    string productData = DecodeProductData(scproductNode.OuterXml, nsm);

                    // The Xslt getter throws a BusinessException when the setting is missing or
                    // empty; that exception reaches the catch at the end and is only logged.
                    if (!string.IsNullOrEmpty(_settings.Xslt) && !string.IsNullOrEmpty(productData))
                    {
                        productData = WebUtility.HtmlDecode(productData);
                        productData = ProductUtility.EncodeLessThenSymbol(productData);

                        string transformedResult = StringFunctions.Transform(_settings.Xslt, productData);

                        if (!string.IsNullOrEmpty(transformedResult))
                        {
                            // LoadXml then needs the transform output to have a single root
                            // element; a parse error is logged by the catch below.
                            transformedResult = @"<?xml version=""1.0"" encoding=""utf-8"" ?>" + transformedResult;
                            XmlDocument xmlDoc = new XmlDocument();
                            xmlDoc.LoadXml(transformedResult);


                            XmlNodeList descriptionXmlNodeList = xmlDoc.SelectNodes("//Description");
                            if (descriptionXmlNodeList != null && descriptionXmlNodeList.Count > 0)
                            {
                                foreach (XmlNode descriptionNode in descriptionXmlNodeList)
                                {
                                    // Description elements with no visible text once tags are
                                    // stripped and whitespace trimmed are skipped, e.g. "<p>
                                    // </p>".
                                    if (!string.IsNullOrEmpty(HtmlRemoval.RemoveTags(descriptionNode.InnerXml).Trim()))
                                    {
                                        // Namespace declarations are stripped from the inner
                                        // markup before it is wrapped as an HTML document.
                                        string descriptionNodeWithoutNamespaces = RemoveNamespaces(descriptionNode.InnerXml);
                                        string description = "<html><body>" + descriptionNodeWithoutNamespaces + "</body></html>";
                                        description = WebUtility.HtmlDecode(description);
                                        DescriptionDocumentDto descriptionDocumentDto = new DescriptionDocumentDto()
                                        {
                                            Description = description,
                                        };

                                        if (descriptionNode.Attributes != null && descriptionNode.Attributes.Count > 0)
                                        {
                                            if (descriptionNode.Attributes["Title"] != null)
                                            {
                                                descriptionDocumentDto.Title = descriptionNode.Attributes["Title"].Value;
                                            }

                                            if (descriptionNode.Attributes["DisplayOrder"] != null
                                                && !string.IsNullOrEmpty(descriptionNode.Attributes["DisplayOrder"].Value))
                                            {
                                                // A non-numeric DisplayOrder makes Convert.ToInt32
                                                // throw, which ends the whole loop through the outer
                                                // catch while keeping descriptions already added.
                                                descriptionDocumentDto.DisplayOrder = Convert.ToInt32(descriptionNode.Attributes["DisplayOrder"].Value);
                                            }
                                        }

                                        productDto.Descriptions.Add(descriptionDocumentDto);
                                    }
                                }
                            }                          
                        }
                    }                    
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Removes xmlns and xsi attribute text from a markup string by pattern, without parsing
        /// it, e.g. '&lt;p xmlns="urn:a"&gt;x&lt;/p&gt;' becomes '&lt;p &gt;x&lt;/p&gt;'.
        /// </summary>
        public static string RemoveNamespaces(string entryXml)
        {
            string pattern = "xmlns(:\\w+)?=\"([^\"]+)\"|xsi(:\\w+)?=\"([^\"]+)\"";
            Regex regex = new Regex(pattern);
            MatchCollection matches = regex.Matches(entryXml);

            foreach (Match match in matches)
            {
                // Each matched text is replaced everywhere it occurs, so repeated identical
                // declarations all disappear on their first match.
                entryXml = entryXml.Replace(match.ToString(), "");
            }

            return entryXml;
        }

        /// <summary>
        /// Decodes the product data.
        /// </summary>
        /// <param name="productXmlValue">The product XML value.</param>
        /// <param name="nsm">The nsm.</param>
        /// <returns></returns>
        private string DecodeProductData(string productXmlValue, XmlNamespaceManager nsm)
        {
            // Falls back to the input unchanged when it is empty, has no productHTML element, or
            // fails to parse.
            string productData = productXmlValue;
            if (!string.IsNullOrEmpty(productXmlValue))
            {
                try
                {
                    XmlDocument searchResultDataXmlDocument = new XmlDocument();
                    searchResultDataXmlDocument.LoadXml(productData);

                    if (searchResultDataXmlDocument.SelectSingleNode("overheidproduct:scproduct/overheidproduct:body/overheidproduct:productHTML", nsm) != null)
                    {
                        // HtmlDecode then runs over the whole serialized document, turning
                        // entity-escaped content into literal markup.
                        searchResultDataXmlDocument.SelectSingleNode("overheidproduct:scproduct/overheidproduct:body/overheidproduct:productHTML", nsm).Attributes.RemoveAll();
                        productData = WebUtility.HtmlDecode(searchResultDataXmlDocument.OuterXml);
                    }
                }
                catch (Exception ex)
                {
                    productData = productXmlValue;
                    _logger.Error(ex);
                }
            }
            return productData;
        }

        /// <summary>
        /// Gets the eform link.
        /// </summary>
        /// <param name="productNode">The product node.</param>
        /// <param name="nsm">The nsm.</param>
        /// <returns></returns>
        private List<LinkDto> GetEformLink(XmlNode productNode, XmlNamespaceManager nsm)
        {
            List<LinkDto> linkDtoList = null;

            try
            {
                // A missing EFORMXPATHQUERY key throws a BusinessException that is logged below,
                // leaving the link list null.
                if (!string.IsNullOrEmpty(_settings.EformXpathQuery))
                {
                    // The configured XPath is evaluated relative to the product node, and only the
                    // text of its first match is used.
                    string eformLink = GetXpathString(productNode, _settings.EformXpathQuery, nsm);
                    if (!string.IsNullOrEmpty(eformLink))
                    {
                        _logger.Debug(string.Format("Found correct e-form url: {0}", eformLink));
                        // Produces at most one link, named from the "Eform" resource; the method
                        // returns null rather than an empty list when nothing is found.
                        linkDtoList = new List<LinkDto>() { new LinkDto() };
                        linkDtoList[0].UriText = eformLink;
                        linkDtoList[0].Name = Kcs.Core.Resources.Resources.ToString("Eform");
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return linkDtoList;
        }

        /// <summary>
        /// Gets the XPATH string.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="xPathQuery">The x path query.</param>
        /// <returns></returns>
        private string GetXpathString(XmlNode node, string xPathQuery, XmlNamespaceManager nsm)
        {
            // Stays empty when the node is null, the XPath is invalid, or nothing matches; errors
            // are logged rather than thrown.
            string xpathString = "";
            try
            {
                XmlNode headerNode = node.SelectSingleNode(xPathQuery, nsm);
                if (headerNode != null)
                {
                    xpathString = headerNode.InnerText;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return xpathString;
        }

        /// <summary>
        /// Gets the XML namespace manager.
        /// </summary>
        /// <param name="xmlDocument">The XML document.</param>
        /// <returns></returns>
        private XmlNamespaceManager GetXmlNamespaceManager(XmlDocument xmlDocument)
        {
            // The prefixes bound here are the ones used in every XPath in this class, so queries
            // depend on these bindings rather than on the prefixes in the downloaded XML.
            XmlNamespaceManager nsm = new XmlNamespaceManager(xmlDocument.NameTable);
            nsm.AddNamespace("overheidproduct", "http://standaarden.overheid.nl/product/terms/");
            nsm.AddNamespace("dcterms", "http://purl.org/dc/terms/");
            nsm.AddNamespace("overheid", "http://standaarden.overheid.nl/owms/terms/");
            return nsm;
        }

        private string ReplaceSpecialSymbols(string xmlResult)
        {
            return xmlResult.Replace("€", "&#8364;");
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        public void Dispose()
        {
            // Dispose of the instance of the web client.
            if (_webClient != null)
            {
                _webClient.Dispose();
            }

            GC.SuppressFinalize(this);
        }
    }
}
