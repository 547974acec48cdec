/*
 * Fetches product data from a remote OpenSearch/Atom service and turns it into ProductDto objects.
 * FullTextSearchProducts downloads the search feed page by page and builds a partial DTO from each
 * atom:entry. FillDetailProductDto later downloads one product's detail XML by Id and completes
 * that DTO with an e-form link, XSLT-produced descriptions and related product ids.
 * RelatedSearchProduct builds a partial DTO for a single id. URLs, XSLT and XPath all come from
 * HandlerSettings, and one web client serves every call: it is created on first use if none was
 * given and released by Dispose.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using System.Xml.Schema;
using log4net;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Products.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using System.Linq;

namespace Dorneno.Kcs.Products.GXPublic
{
    internal class GxPublicHelper : IDisposable
    {
        #region Properties
        /// <summary>
        /// Shared by every download in this class. If it is null at the start of a public fetch, a
        /// new KcsWebClient takes its place. Dispose releases it whether it was passed in or
        /// created here.
        /// </summary>
        IWebClient _webClient;
        ILog _logger;
        #endregion

        #region Constructors
        public GxPublicHelper(IWebClient webClient)
        {
            _logger = LogManager.GetLogger(typeof(GxPublicHelper));
            _webClient = webClient;
        }

        #endregion

        #region Public
        /// <summary>
        /// Returns partial products (Partial = true) for the query. The query replaces %QUERY% in
        /// the configured OpenSearch URL exactly as given, and it is copied to each DTO's Query so
        /// that FillDetailProductDto can pass it to the description transforms. A maxRecords of -1
        /// means no limit. Download, XML parse and configuration errors are not caught here and
        /// reach the caller.
        /// </summary>
        public List<ProductDto> FullTextSearchProducts(string filteredSearchQuery, int maxRecords = -1)
        {
            List<ProductDto> productList = new List<ProductDto>();
            string searchUrl = HandlerSettings.OpenSearchUrl;
            searchUrl = searchUrl.Replace("%QUERY%", filteredSearchQuery);

            if (_webClient == null)
            {
                _webClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient();
            }
            _logger.Debug(string.Format("Searching PDC through URL: {0}", searchUrl));
            string resultXml = _webClient.DownloadString(searchUrl);
            _logger.Debug(string.Format("Product details XML: {0}", resultXml));
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(resultXml);
            XmlNamespaceManager nsm = new XmlNamespaceManager(xmlDocument.NameTable);
            // The atom and os prefixes are bound so that the XPath queries here, in
            // CalculateResultCount and in GetPartialProductDto can address the Atom feed and its
            // OpenSearch counters.
            nsm.AddNamespace("atom", "http://www.w3.org/2005/Atom");
            nsm.AddNamespace("os", "http://a9.com/-/spec/opensearch/1.1/");
            int resultCount, totalPageCount;
            int startCount = 1;
            // Only the first response sizes the loop; later pages are not counted again.
            CalculateResultCount(xmlDocument, nsm, out resultCount, out totalPageCount);
            if (resultCount > 0 && totalPageCount > 0)
            {
                // Pages are numbered from 1. The first page is the initial download without a page
                // parameter, and each further page is requested with &pw=N. Example: totalResults
                // 45 and itemsPerPage 20 give 3 pages, so pages 1, 2 and 3 are read and the loop
                // stops when startCount reaches 4.
                while (true)
                {
                    XmlNodeList entryNodeList = xmlDocument.SelectNodes("atom:feed/atom:entry", nsm);
                    if (entryNodeList != null)
                    {
                        // Loop through collected entries and fill ProductDto                        
                        foreach (XmlNode entry in entryNodeList)
                        {
                            ProductDto productDto = GetPartialProductDto(entry, nsm);
                            if (productDto != null)
                            {
                                productDto.Query = filteredSearchQuery;
                                productList.Add(productDto);
                            }
                        }
                    }
                    // Next page
                    startCount++;

                    // The maxRecords limit is checked only after a whole page has been added, so
                    // the list can hold more than maxRecords. With maxRecords 10 and 20 entries
                    // per page, 20 products are returned.
                    if ((totalPageCount < startCount) || (maxRecords != -1 && productList.Count >= maxRecords))
                    {
                        break;
                    }
                    // The URL is rebuilt from the setting each time so that the previous page's
                    // &pw parameter is not carried over.
                    searchUrl = HandlerSettings.OpenSearchUrl;
                    searchUrl = searchUrl.Replace("%QUERY%", filteredSearchQuery);
                    searchUrl = searchUrl + "&pw=" + Convert.ToString(startCount, System.Globalization.CultureInfo.InvariantCulture);
                    resultXml = _webClient.DownloadString(searchUrl);
                    xmlDocument = new XmlDocument();
                    xmlDocument.LoadXml(resultXml);

                }
            }
            else
            {
                // Reached when either count is missing, non-numeric or zero. The method then
                // returns an empty list rather than throwing.
                _logger.Error("startIndex node or itemsPerPage node contains invalid integer value. Cannot continue");
            }

            return productList;
        }

        /// <summary>
        /// Both outputs start at -1 and stay there unless the feed's totalResults is positive.
        /// totalPages is set only when itemsPerPage is also positive, as the ceiling of records
        /// divided by page size; for example, 41 records at 10 per page give 5. Conversion failures
        /// are logged and swallowed, which can leave totalRecords set while totalPages is still -1.
        /// </summary>
        private void CalculateResultCount(XmlDocument xmlDocument, XmlNamespaceManager nsm, out int totalRecords, out int totalPages)
        {
            totalPages = -1;
            totalRecords = -1;
            try
            {
                string totalCount = GetXpathString(xmlDocument, "atom:feed/os:totalResults", nsm);

                if (!string.IsNullOrEmpty(totalCount))
                {
                    int pageSize = -1;
                    totalRecords = Convert.ToInt32(totalCount);
                    totalCount = GetXpathString(xmlDocument, "atom:feed/os:itemsPerPage", nsm);

                    if (!string.IsNullOrEmpty(totalCount))
                    {
                        pageSize = Convert.ToInt32(totalCount);
                    }
                    if (totalRecords > 0 & pageSize > 0)
                    {
                        totalPages = Convert.ToInt32(Math.Ceiling((double)totalRecords / (double)pageSize));
                    }
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception.InnerException != null ? exception.InnerException.Message : exception.Message);
            }
        }


        /// <summary>
        /// Returns null only for a null entry, which the caller skips. A missing id, title or link
        /// yields an empty string through the XPath helpers, never null.
        /// </summary>
        private ProductDto GetPartialProductDto(XmlNode entry, XmlNamespaceManager nsm)
        {
            ProductDto productDto = null;
            if (entry != null)
            {
                productDto = new ProductDto();
                productDto.Id = GetXpathString(entry, "atom:id", nsm);
                productDto.Name = GetXpathString(entry, "atom:title", nsm);
                productDto.ObjectSource = this.GetType().Namespace;
                productDto.ObjectSourceCaption = Resources.ToString(this.GetType().Namespace + ".HandlerSettingName");
                productDto.SourceApplicationDeeplink = GetXpathAtrribute(entry, "atom:link", "href", nsm);
                productDto.RelatedEntityFqdn = EntityFqdn.Product;
                productDto.Partial = true;
            }
            return productDto;
        }
        /// <summary>
        /// Expects a DTO whose Id came from a search; that Id replaces %ID% in the configured
        /// detail URL. The method sets Links, Descriptions and RelatedEntityList and marks the DTO
        /// complete. ProductUtility then overrides the e-form URL from its cache, so that override
        /// wins over the link read here. A null DTO is returned without any download.
        /// </summary>
        public ProductDto FillDetailProductDto(ProductDto productDto)
        {
            if (productDto != null)
            {
                if (_webClient == null)
                {
                    _webClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient();
                }
                string fullDetailUrl = HandlerSettings.XmlUrl.Replace("%ID%", productDto.Id);
                string resultXml = _webClient.DownloadString(fullDetailUrl);
                // The euro sign is replaced by its numeric character reference before parsing. The
                // changed resultXml is also the text later handed to the description transforms.
                resultXml = resultXml.Replace("€", "&#8364;");
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(resultXml);
                XmlNamespaceManager nsm = new XmlNamespaceManager(xmlDocument.NameTable);
                nsm.AddNamespace("atom", "http://www.w3.org/2005/Atom");
                nsm.AddNamespace("os", "http://a9.com/-/spec/opensearch/1.1/");
                _logger.Debug(string.Format("Xml Details: {0}", resultXml));
                productDto.Links = GetEformLink(xmlDocument, nsm);
                // Descriptions receive the raw XML string rather than the parsed document because
                // that text goes through namespace removal and XSLT.
                productDto.Descriptions = GetDescriptions(resultXml, productDto.Query);
                productDto.RelatedEntityList = GetRelatedEntityList(xmlDocument);
                productDto.Partial = false;
                productDto.ObjectSource = this.GetType().Namespace;

                ProductUtility.OverridePrefillEFormUrlFromCache(productDto);

            }
            return productDto;
        }
        /// <summary>
        /// Builds a partial DTO for one product id from the detail XML. Returns null for a null or
        /// empty id. Download and parse errors reach the caller.
        /// </summary>
        public ProductDto RelatedSearchProduct(string productId)
        {
            ProductDto productDto = null;
            if (!string.IsNullOrEmpty(productId))
            {
                if (_webClient == null)
                {
                    _webClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient();
                }
                string relatedDetailUrl = HandlerSettings.XmlUrl.Replace("%ID%", productId);
                string resultXml = _webClient.DownloadString(relatedDetailUrl);
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(resultXml);

                if (xmlDocument != null)
                {
                    XmlNamespaceManager nsm = new XmlNamespaceManager(xmlDocument.NameTable);
                    nsm.AddNamespace("atom", "http://www.w3.org/2005/Atom");
                    nsm.AddNamespace("os", "http://a9.com/-/spec/opensearch/1.1/");
                    productDto = new ProductDto();
                    productDto.Partial = true;
                    productDto.Id = GetXpathString(xmlDocument.DocumentElement, "id", nsm);
                    productDto.Name = GetXpathString(xmlDocument.DocumentElement, "title", nsm);
                    productDto.ObjectSource = this.GetType().Namespace;
                    productDto.ObjectSourceCaption = Resources.ToString(this.GetType().Namespace + ".HandlerSettingName");
                    productDto.RelatedEntityFqdn = EntityFqdn.Product;
                }
            }

            return productDto;
        }

        private List<EntityRelationDto> GetRelatedEntityList(XmlNode contentNode)
        {
            List<EntityRelationDto> entityRelationList = new List<EntityRelationDto>();
            try
            {
                _logger.Debug("Getting related entity details [product/gerelateerdeproducten/id]");
                // The path has no prefix and is evaluated from the document node, so it matches
                // only an unqualified root element named product.
                XmlNodeList idNodeList = contentNode.SelectNodes("product/gerelateerdeproducten/id");
                if (idNodeList != null && idNodeList.Count > 0)
                {
                    _logger.Debug(string.Format("Found total {0} related entity list", idNodeList.Count));
                    foreach (XmlNode entityId in idNodeList)
                    {
                        EntityRelationDto entityRelation = new EntityRelationDto();
                        entityRelation.EntityType = EntityFqdn.Product;
                        entityRelation.EntitySource = this.GetType().Namespace;
                        entityRelation.EntityId = entityId.InnerText;
                        entityRelationList.Add(entityRelation);
                    }
                    _logger.Debug(string.Format("Parsed total {0} related entity list", entityRelationList.Count));
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
            }
            return entityRelationList;
        }

        /// <summary>
        /// Runs the external transform first and the internal one second, then sorts the combined
        /// list by DisplayOrder with the comparer below. List.Sort is not stable, so descriptions
        /// with equal DisplayOrder may not keep this order. Empty XML gives an empty list.
        /// </summary>
        private List<DescriptionDocumentDto> GetDescriptions(string xmlResult, string query)
        {
            List<DescriptionDocumentDto> descriptionList = new List<DescriptionDocumentDto>();
            if (!string.IsNullOrEmpty(xmlResult))
            {
                // Workaround necessary for Xslt-transformations
                xmlResult = ProductUtility.RemoveNamespaces(xmlResult);
                List<DescriptionDocumentDto> externalDescriptionList = GetExternalDescriptionList(xmlResult, query);
                if (externalDescriptionList.Count > 0)
                {
                    descriptionList.AddRange(externalDescriptionList);
                }
                externalDescriptionList = GetInternalDescriptionList(xmlResult, query);
                if (externalDescriptionList.Count > 0)
                {
                    descriptionList.AddRange(externalDescriptionList);
                }

            }

            if (descriptionList.Count > 0)
            {
                descriptionList.Sort(new DescriptionDocumentComparer());
            }
            return descriptionList;

        }

        /// <summary>
        /// Applies the configured XSLT to the namespace-free detail XML and turns each Description
        /// element of the output into a DTO. A description is kept only if its text still has
        /// content after HTML tags are removed and it is trimmed, so markup-only descriptions are
        /// dropped.
        /// </summary>
        private List<DescriptionDocumentDto> GetExternalDescriptionList(string entryXml, string query)
        {
            List<DescriptionDocumentDto> descriptionList = new List<DescriptionDocumentDto>();
            if (!string.IsNullOrEmpty(HandlerSettings.Xslt))
            {
                string descriptionResult = StringFunctions.Transform(HandlerSettings.Xslt, entryXml);
                _logger.Debug(string.Format("External description result: {0}", descriptionResult));
                if (!string.IsNullOrEmpty(descriptionResult))
                {
                    // An XML declaration is prepended because the transform output is parsed as a
                    // new document. Parse errors are not caught here.
                    descriptionResult = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>" + descriptionResult;
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(descriptionResult);
                    XmlNodeList descriptionNodeList = xmlDoc.SelectNodes("//Description");
                    if (descriptionNodeList != null && descriptionNodeList.Count > 0)
                    {
                        foreach (XmlNode descriptionNode in descriptionNodeList)
                        {
                            if (!string.IsNullOrEmpty(HtmlRemoval.RemoveTags(descriptionNode.InnerText).Trim()))
                            {
                                DescriptionDocumentDto descriptionDto = GetDescriptionDocument(descriptionNode, query);
                                descriptionList.Add(descriptionDto);
                            }
                        }
                    }

                }
            }

            return descriptionList;

        }

        /// <summary>
        /// Works like the external list, but uses the internal XSLT, which may be empty to skip
        /// this step, and a plain non-empty InnerText check. Every DTO is flagged IsInternal. DTOs
        /// whose Merge attribute equals True, in any letter case, are set aside and merged by
        /// ProductUtility into one description. That merged description is added after all unmerged
        /// ones, if it is not null.
        /// </summary>
        private List<DescriptionDocumentDto> GetInternalDescriptionList(string entryXml, string query)
        {
            List<DescriptionDocumentDto> descriptionList = new List<DescriptionDocumentDto>();
            if (!string.IsNullOrEmpty(HandlerSettings.InternalXslt))
            {
                string descriptionResult = StringFunctions.Transform(HandlerSettings.InternalXslt, entryXml);
                _logger.Debug(string.Format("Internal description result: {0}", descriptionResult));
                List<DescriptionDocumentDto> mergeInternalDescriptions = new List<DescriptionDocumentDto>();
                if (!string.IsNullOrEmpty(descriptionResult))
                {
                    descriptionResult = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>" + descriptionResult;
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(descriptionResult);
                    XmlNodeList descriptionNodeList = xmlDoc.SelectNodes("//Description");
                    if (descriptionNodeList != null && descriptionNodeList.Count > 0)
                    {
                        foreach (XmlNode descriptionNode in descriptionNodeList)
                        {
                            if (!string.IsNullOrEmpty(descriptionNode.InnerText))
                            {
                                DescriptionDocumentDto descriptionDto = GetDescriptionDocument(descriptionNode, query);
                                descriptionDto.IsInternal = true;
                                if (descriptionNode.Attributes != null && descriptionNode.Attributes["Merge"] != null && string.Compare(descriptionNode.Attributes["Merge"].Value, "True", StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    mergeInternalDescriptions.Add(descriptionDto);
                                }
                                else
                                {
                                    descriptionList.Add(descriptionDto);
                                }
                            }
                        }
                    }
                    if (mergeInternalDescriptions.Count > 0)
                    {
                        DescriptionDocumentDto mergedInternalDescription = ProductUtility.MergeInternalDescriptionDocumentList(mergeInternalDescriptions, query);
                        if (mergedInternalDescription != null)
                        {
                            descriptionList.Add(mergedInternalDescription);
                        }
                    }

                }
            }

            return descriptionList;
        }

        /// <summary>
        /// The node's text is wrapped in html and body so that HtmlParser receives a whole document
        /// when it makes relative links absolute against BaseUrl. Title and DisplayOrder come from
        /// attributes when present. A non-numeric DisplayOrder throws a FormatException that is not
        /// caught here.
        /// </summary>
        private DescriptionDocumentDto GetDescriptionDocument(XmlNode descriptionNode, string query)
        {
            DescriptionDocumentDto descriptionDto = new DescriptionDocumentDto();
            string htmlTextWithRootNode = "<html><body>" + descriptionNode.InnerText + "</body></html>";
            descriptionDto.Description = HtmlParser.ConvertRelativeToAboluteLinks(htmlTextWithRootNode, HandlerSettings.BaseUrl);
            if (descriptionNode.Attributes != null && descriptionNode.Attributes.Count > 0)
            {
                if (descriptionNode.Attributes["Title"] != null)
                {
                    descriptionDto.Title = descriptionNode.Attributes["Title"].Value;
                }
                if (descriptionNode.Attributes["DisplayOrder"] != null && !string.IsNullOrEmpty(descriptionNode.Attributes["DisplayOrder"].Value))
                {
                    descriptionDto.DisplayOrder = Convert.ToInt32(descriptionNode.Attributes["DisplayOrder"].Value);
                }
            }
            return descriptionDto;
        }

        /// <summary>
        /// Evaluates the configured EformXpathQuery from the root element. Returns null, not an
        /// empty list, when nothing is found or an error was logged; otherwise returns one link
        /// named by the Eform resource.
        /// </summary>
        private List<LinkDto> GetEformLink(XmlDocument xmlDocument, XmlNamespaceManager nsm)
        {
            List<LinkDto> utiteitEformLinkList = null;
            try
            {
                string utiteitEformUrl = GetXpathString(xmlDocument.DocumentElement, HandlerSettings.EformXpathQuery, nsm);

                if (!string.IsNullOrEmpty(utiteitEformUrl))
                {
                    _logger.Debug(string.Format("Found correct e-form url: {0}", utiteitEformUrl));
                    utiteitEformLinkList = new List<LinkDto> {new LinkDto()};
                    utiteitEformLinkList[0].UriText = ConvertRelativeToAboluteLink(utiteitEformUrl, HandlerSettings.BaseUrl);
                    utiteitEformLinkList[0].Name = Resources.ToString("Eform");
                }

            }
            catch (Exception exception)
            {
                _logger.Error(exception);
            }

            return utiteitEformLinkList;
        }        

        /// <summary>
        /// Returns the input unchanged unless both values are non-empty and the input holds at
        /// least one href="..." value that resolves against baseUrl. In that case the result is the
        /// AbsoluteUri of the last such value alone. An invalid baseUrl makes the Uri constructor
        /// throw; that error is logged and the input is returned.
        /// </summary>
        private string ConvertRelativeToAboluteLink(string inputeText, string baseUrl)
        {
            string absoluteUrlText = inputeText;

            try
            {
                if (!string.IsNullOrEmpty(baseUrl) && !string.IsNullOrEmpty(inputeText))
                {
                    Uri baseUri = new Uri(baseUrl);
                    MatchCollection relativeHrefMatchList = Regex.Matches(inputeText, "href=\\\"(.*?)\\\"", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    if (relativeHrefMatchList.Count > 0)
                    {
                        foreach (Match match in relativeHrefMatchList)
                        {
                            if (match.Groups.Count > 1)
                            {
                                string relativeUrl = match.Groups[1].Value;
                                Uri finalUri;
                                if (Uri.TryCreate(baseUri, relativeUrl, out finalUri))
                                {
                                    absoluteUrlText = finalUri.AbsoluteUri;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
            }
            return absoluteUrlText;
        }

        /// <summary>
        /// Returns the InnerText of the first match. With no match, or when the query fails, it
        /// returns an empty string; errors are logged rather than thrown, so callers never get
        /// null.
        /// </summary>
        private string GetXpathString(XmlNode entry, string atomId, XmlNamespaceManager nsm)
        {
            string xPathText = string.Empty;
            try
            {
                XmlNode id = entry.SelectSingleNode(atomId, nsm);
                if (id != null)
                {
                    xPathText = id.InnerText;
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception.InnerException != null ? exception.InnerException.Message : exception.Message);
            }
            return xPathText;
        }

        /// <summary>
        /// Returns the named attribute of the first matched node. Returns an empty string when the
        /// node, the attribute or its value is missing. XPath errors are not caught here.
        /// </summary>
        private string GetXpathAtrribute(XmlNode entry, string atomLink, string href, XmlNamespaceManager nsm)
        {
            string xPathText = string.Empty;
            XmlNode hrefNode = entry.SelectSingleNode(atomLink, nsm);
            if (hrefNode != null && hrefNode.Attributes != null && hrefNode.Attributes[href] != null && !string.IsNullOrEmpty(hrefNode.Attributes[href].Value))
            {
                xPathText = hrefNode.Attributes[href].Value;
            }
            return xPathText;

        }
        #endregion

        /// <summary>
        /// Disposes the shared web client, including one supplied by the caller, so that client
        /// must not be reused after this helper is disposed.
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

    /// <summary>
    /// Orders descriptions by ascending DisplayOrder, for example 1, 2, 5, and treats equal orders
    /// as 0. Both arguments must be non-null.
    /// </summary>
    public class DescriptionDocumentComparer : IComparer<DescriptionDocumentDto>
    {
        public int Compare(DescriptionDocumentDto source, DescriptionDocumentDto target)
        {
            if (source.DisplayOrder > target.DisplayOrder)
            {
                return 1;
            }
            else if (source.DisplayOrder < target.DisplayOrder)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }
    }

}
