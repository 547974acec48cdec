/*
 * Keeps a product cache built from an XML feed and answers lookups and text searches against it.
 * AddToProductList downloads the feed through the static WebClient and turns each p:scproduct
 * element into a ProductDto. SetProductProperties fills the fields from the first child, and
 * SetProductDescriptionDetails builds descriptions from the second child through an XSLT. The
 * parsed products replace the static ProductDtoList, which every instance shares. GetProductFromId
 * and SearchProduct only read that list, so they return null or an empty result until
 * AddToProductList has stored at least one product.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using System.Net;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Products.Dtos;
using log4net;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Core.Interfaces;

namespace Dorneno.Kcs.SupportClasses.DrupalCms
{
    public class DrupalCmsHelper : IDisposable
    {
        private static ILog _logger = LogManager.GetLogger(typeof(DrupalCmsHelper));
        /// <summary>
        /// Backing field for WebClient; being static, one client serves every instance of this
        /// helper.
        /// </summary>
        private static IWebClient _webClient;
        /// <summary>
        /// Shared cache of parsed products; readonly fixes only the reference, so AddToProductList
        /// swaps its contents with Clear and AddRange.
        /// </summary>
        public static readonly List<ProductDto> ProductDtoList = new List<ProductDto>();
        private readonly HandlerSettings _settings;
        /// <summary>
        /// Created lazily as a KcsWebClient on the first get. Assigning another IWebClient replaces
        /// it for all instances, and assigning null makes the next get create a fresh KcsWebClient.
        /// </summary>
        public static IWebClient WebClient
        {
            get
            {
                if (_webClient == null)
                {
                    _webClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient();
                }
                return _webClient;
            }
            set
            {
                _webClient = value;
            }
        }
        /// <summary>
        /// The settings supply the credentials, ShowAbstractInDescription,
        /// ExcludeThirdPartyHTMLTags and Xslt used while parsing the feed.
        /// </summary>
        public DrupalCmsHelper(HandlerSettings settings)
        {
            _settings = settings;
        }
        /// <summary>
        /// Gets the product based on the Id
        /// </summary>
        /// <param name="productId"></param>
        /// <returns></returns>
        public ProductDto GetProductFromId(string productId)
        {
            ProductDto product = null;
            // A null or empty id returns null without searching; otherwise Find returns the first
            // cached product whose Id matches exactly, by ordinal comparison.
            if (!string.IsNullOrEmpty(productId))
            {
                if (ProductDtoList != null && ProductDtoList.Count > 0)
                {
                    product = ProductDtoList.Find(element => element.Id == productId);
                }
            }
            if (product != null)
            {
                // This sets Partial on the cached object itself, so the shared entry is changed,
                // whereas SearchProduct sets Partial on clones.
                product.Partial = false;
            }
            return product;
        }

        /// <summary>
        /// OOTB .net library has an issue with the certificate m5 returns as it is self certificated.
        /// </summary>
        public void IgnoreCertification()
        {
            _logger.Debug("IgnoreCertification");
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
            ServicePointManager.ServerCertificateValidationCallback -= AcceptServerCertificate;
            ServicePointManager.ServerCertificateValidationCallback += AcceptServerCertificate;
        }

        private static bool AcceptServerCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            return true;
        }
        public void AddToProductList(string url, string objectSource)
        {
            // Any failure here, such as a download error or malformed XML, is logged and
            // swallowed, and the earlier cache contents stay in place.
            try
            {
                List<ProductDto> lstProduct = new List<ProductDto>();
                lock (lstProduct)
                {
                    _logger.Debug($"Searching PDC through URL: {url}");
                    // Credentials are applied only for https URLs and only when both the username
                    // and the password are non-empty; plain http requests go out without them.
                    if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                    {
                        IgnoreCertification();
                        if (!string.IsNullOrEmpty(_settings.Username) && !string.IsNullOrEmpty(_settings.Password))
                        {
                            WebClient.NetworkAuthentication(_settings.Username, _settings.Password);
                        }
                    }

                    string feedUrlResult = WebClient.DownloadString(url);
                    // An empty download skips parsing, so lstProduct stays empty and the cache is
                    // left unchanged.
                    if (!string.IsNullOrEmpty(feedUrlResult))
                    {
                        XmlDocument docResult = new XmlDocument();
                        docResult.LoadXml(feedUrlResult);

                        // These prefixes must be registered before any XPath query; the same
                        // manager is passed to both helpers so their p:, dcterms: and overheid:
                        // queries resolve.
                        XmlNamespaceManager nsm = new XmlNamespaceManager(docResult.NameTable);
                        nsm.AddNamespace("p", "http://standaarden.overheid.nl/product/terms/");
                        nsm.AddNamespace("dcterms", "http://purl.org/dc/terms/");
                        nsm.AddNamespace("overheid", "http://standaarden.overheid.nl/owms/terms/");
                        // The // axis finds product elements at any depth in the feed.
                        XmlNodeList nodeList = docResult.SelectNodes("//p:scproduct", nsm);
                        if (nodeList is object && nodeList.Count > 0)
                        {
                            // loop all the product and add to list
                            _logger.DebugFormat("Node list count: {0}", nodeList.Count);
                            foreach (XmlNode productXmlNode in nodeList)
                            {
                                // Each product has its own try, so one bad product is logged and
                                // skipped while the rest of the feed is still read.
                                try
                                {
                                    ProductDto productDto = new ProductDto();
                                    // Children are taken by position: child 0 is treated as the
                                    // metadata node and child 1 as the description HTML node, so
                                    // the order of the children in the feed matters.
                                    if (productXmlNode is object && productXmlNode.HasChildNodes && productXmlNode.ChildNodes is object && productXmlNode.ChildNodes.Count > 0)
                                    {
                                        // Set properties from the metadata node
                                        SetProductProperties(productDto, productXmlNode.ChildNodes[0], nsm, _settings.ShowAbstractInDescription);
                                        if (productXmlNode.ChildNodes.Count > 1)
                                        {
                                            // set description from the product HTML node
                                            SetProductDescriptionDetails(productDto, productXmlNode.ChildNodes[1], nsm);
                                        }
                                    }
                                    productDto.ObjectSource = objectSource;
                                    // The caption comes from a resource key built from the source.
                                    // For example, objectSource "Pdc" looks up
                                    // "Pdc.HandlerSettingName".
                                    productDto.ObjectSourceCaption = Core.Resources.Resources.ToString(productDto.ObjectSource + ".HandlerSettingName");
                                    // Products without a name are dropped, as are products whose
                                    // name starts with "FAQ" in any casing, such as "Faq fees".
                                    if (!string.IsNullOrEmpty(productDto.Name))
                                    {
                                        if (!productDto.Name.StartsWith("FAQ", StringComparison.OrdinalIgnoreCase))
                                        {
                                            _logger.DebugFormat("ProductName: {0}", productDto.Name);
                                            lstProduct.Add(productDto);
                                        }
                                    }
                                }
                                catch (Exception ex) { _logger.Error(ex); }
                            }
                        }
                    }
                    _logger.DebugFormat("total product count: {0}", lstProduct.Count);
                    // The cache is replaced only when at least one product survived, so a feed
                    // that yields nothing keeps the previous products.
                    if (lstProduct is object && lstProduct.Count > 0)
                    {
                        ProductDtoList.Clear();
                        ProductDtoList.AddRange(lstProduct);
                    }
                }
            }
            catch (Exception ex) { _logger.Error(ex); }
        }
        
        /// <summary>
        /// Called on the HTML-decoded description markup before tag exclusion and the XSLT run.
        /// </summary>
        private string ParseXmlValue(string xmlValue)
        {
            return ProductUtility.EncodeLessThenSymbol(xmlValue);
        }
        private void SetProductDescriptionDetails(ProductDto productDto, XmlNode productXmlNode, XmlNamespaceManager nsm)
        {
            // Nothing is added unless the description node has children.
            if (productDto is object && productXmlNode is object && productXmlNode.ChildNodes.Count > 0)
            {
                try
                {
                    _logger.Debug("Setting SetProductDescriptionDetails");
                    // The list is created only if it is missing. SetProductProperties runs first,
                    // so an abstract description it stored stays and the XSLT descriptions are
                    // appended after it.
                    if (productDto.Descriptions is null)
                    {
                        productDto.Descriptions = new List<DescriptionDocumentDto>();
                    }
                    productXmlNode.SelectSingleNode("p:productHTML", nsm);
                    // The whole node's outer XML is HTML-decoded, so entity-encoded markup in the
                    // feed becomes real tags before the XSLT sees it.
                    string decodedXmlData = WebUtility.HtmlDecode(productXmlNode.OuterXml);
                    decodedXmlData = ParseXmlValue(decodedXmlData);

                    if (!string.IsNullOrEmpty(_settings.ExcludeThirdPartyHTMLTags))
                    {
                        // The setting is pipe-separated, and each piece is removed as a literal
                        // substring everywhere. For example, "<font>|</font>" strips both the
                        // opening and the closing tag.
                        foreach (string htmlTag in _settings.ExcludeThirdPartyHTMLTags.Split('|'))
                        {
                            decodedXmlData = decodedXmlData.Replace(htmlTag, "");
                        }
                    }
                    // Without an Xslt setting, this node produces no descriptions.
                    if (!string.IsNullOrEmpty(_settings.Xslt) && !string.IsNullOrEmpty(decodedXmlData))
                    {
                        string structuredHtmlDocument = StringFunctions.Transform(_settings.Xslt, decodedXmlData);
                        if (!string.IsNullOrEmpty(structuredHtmlDocument))
                        {
                            structuredHtmlDocument = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>" + structuredHtmlDocument;
                            XmlDocument docStructuredHtmlDocument = new XmlDocument();
                            docStructuredHtmlDocument.LoadXml(structuredHtmlDocument);
                            // The transform output is loaded as an XML document, and every
                            // Description element at any depth becomes one description entry.
                            XmlNodeList nodeListDescription = docStructuredHtmlDocument.SelectNodes("//Description");

                            if (nodeListDescription is object && nodeListDescription.Count > 0)
                            {
                                foreach (XmlNode itemDescriptionNode in nodeListDescription)
                                {
                                    // Description elements whose text is blank after tag removal
                                    // and trimming are skipped.
                                    if (!string.IsNullOrEmpty(HtmlRemoval.RemoveTags(itemDescriptionNode.InnerXml).Trim()))
                                    {
                                        // Escaped angle brackets are turned back into markup and
                                        // wrapped in a page. For example, "&lt;b&gt;Fee&lt;/b&gt;"
                                        // becomes "<html><body><b>Fee</b></body></html>".
                                        string formattedHtml = "<html><body>" + itemDescriptionNode.InnerXml.Replace("&lt;", "<").Replace("&gt;", ">") + "</body></html>";
                                        DescriptionDocumentDto itemDescriptionDocument = new DescriptionDocumentDto();
                                        itemDescriptionDocument.Description = formattedHtml;
                                        // Title and DisplayOrder attributes are optional; when
                                        // absent, the entry keeps the DTO defaults.
                                        if (itemDescriptionNode.Attributes is object && itemDescriptionNode.Attributes.Count > 0)
                                        {
                                            if (itemDescriptionNode.Attributes["Title"] is object)
                                            {
                                                itemDescriptionDocument.Title = itemDescriptionNode.Attributes["Title"].Value;
                                            }
                                            if (itemDescriptionNode.Attributes["DisplayOrder"] is object)
                                            {
                                                if (itemDescriptionNode.Attributes["DisplayOrder"].Value != null && !string.IsNullOrEmpty(itemDescriptionNode.Attributes["DisplayOrder"].Value))
                                                {
                                                    // A non-numeric DisplayOrder makes Convert.ToInt32
                                                    // throw. The outer catch then logs the error and
                                                    // stops reading the remaining Description elements,
                                                    // while entries added before it remain.
                                                    itemDescriptionDocument.DisplayOrder = Convert.ToInt32(itemDescriptionNode.Attributes["DisplayOrder"].Value);
                                                }
                                            }
                                        }
                                        productDto.Descriptions.Add(itemDescriptionDocument);
                                        _logger.DebugFormat("value of title: {0}", itemDescriptionDocument.Title);
                                        _logger.DebugFormat("value of description {0}", itemDescriptionDocument.Description);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex) { _logger.Error(ex); }
            }
        }

        /// <summary>
        /// The metadata children are read by position. Index 0 holds title, language, modified,
        /// authority and identifier; index 1 holds subject and abstract; index 2 holds productID
        /// and aanvraagURL.
        /// </summary>
        private static void SetProductProperties(ProductDto productDto, XmlNode metaDataNode, XmlNamespaceManager nsm, bool showAbstractInDescription)
        {
            if (metaDataNode is object && metaDataNode.HasChildNodes && metaDataNode.ChildNodes is object && metaDataNode.ChildNodes.Count > 0)
            {
                XmlNodeList xmlNodeList = metaDataNode.ChildNodes;
                if (xmlNodeList.Count > 0)
                {
                    XmlNode node;
                    
                    // Index 2 is handled before the others so that productDto.Id is already set
                    // when the authority and subject entries copy it into their ProductId.
                    if (xmlNodeList.Count > 2)
                    {
                        // set product Id
                        XmlNode xmlNode = xmlNodeList[2];
                        XmlNode productId;
                        XmlNode applyLinkNode;
                        if (xmlNode != null)
                        {
                            productId = xmlNode.SelectSingleNode("p:productID", nsm);
                            if (productId != null)
                            {
                                productDto.Id = productId.InnerText;
                            }
                        }
                        applyLinkNode = xmlNode.SelectSingleNode("p:aanvraagURL", nsm);
                        if (applyLinkNode != null && applyLinkNode.Attributes is object && applyLinkNode.Attributes.Count > 0)
                        {
                            // The abstract description is built only when the aanvraagURL node
                            // exists with attributes and the ShowAbstractInDescription setting is
                            // on.
                            productDto.Links = GetEformLink(applyLinkNode);
                            if (showAbstractInDescription)
                            {
                               
                                XmlNode metnadataNode = xmlNodeList[1];
                                XmlNode abstractNode = metnadataNode.SelectSingleNode("dcterms:abstract", nsm);
                                if (abstractNode != null && !string.IsNullOrEmpty(abstractNode.InnerText))
                                {
                                    string description = abstractNode.InnerText;
                                    // The link is appended only when GetEformLink returned a
                                    // non-empty list. For example, abstract "Apply for a permit"
                                    // with link "u" gives "Apply for a permit<br/><br/> <a
                                    // href='u'> Klik hier </a>".
                                    if (productDto.Links != null && productDto.Links.Any())
                                    {
                                        description += "<br/><br/> <a href='" + productDto.Links[0].UriText + "'> Klik hier </a>";
                                    }
                                    // Any earlier Descriptions are replaced by a one-entry list
                                    // with DisplayOrder 1.
                                    productDto.Descriptions = new List<DescriptionDocumentDto>();

                                    productDto.Descriptions.Add(new DescriptionDocumentDto() { Title = "", DisplayOrder = 1, Description = description });
                                }
                            }
                        }
                    }

                    // Setting the title
                    node = xmlNodeList[0];
                    if (node is object)
                    {
                        XmlNode titleNode = node.SelectSingleNode("dcterms:title", nsm);
                        if (titleNode is object)
                        {
                            productDto.Name = titleNode.InnerText;
                        }
                        // Setting the language
                        XmlNode languageNode = node.SelectSingleNode("dcterms:language", nsm);
                        if (languageNode is object)
                        {
                            productDto.Language = languageNode.InnerText;
                        }
                        // Setting the modified date
                        XmlNode lastModifiedNode = node.SelectSingleNode("dcterms:modified", nsm);
                        if (lastModifiedNode is object)
                        {
                            // If parsing fails, lastModified is DateTime.MinValue and is still
                            // assigned; the text is parsed with the current culture.
                            DateTime.TryParse(lastModifiedNode.InnerText, out DateTime lastModified);
                            productDto.LastUpdated = lastModified;
                        }
                        // Setting the authority
                        XmlNode authorityNode = node.SelectSingleNode("overheid:authority", nsm);
                        if (authorityNode is object)
                        {
                            // Only the first overheid:authority node is used, and it replaces any
                            // earlier Authorities list with a single entry.
                            productDto.Authorities = new List<CodeValueDto>();
                            CodeValueDto authority = new CodeValueDto();
                            authority.ProductId = productDto.Id;
                            authority.CodeValueType = Products.Dtos.CodeValueType.Authority;
                            authority.Name = authorityNode.InnerText;
                            productDto.Authorities.Add(authority);
                        }
                        // Setting the link
                        XmlNode sourceDeepLinkNode = node.SelectSingleNode("dcterms:identifier", nsm);
                        if (sourceDeepLinkNode is object)
                        {
                            productDto.SourceApplicationDeeplink = sourceDeepLinkNode.InnerText;
                        }
                    }
                    if (xmlNodeList.Count > 1)
                    {
                        XmlNode xmlNode = xmlNodeList[1];
                        if (xmlNode != null)
                        {
                            // setting the Subject 
                            XmlNode subjectNode = xmlNode.SelectSingleNode("dcterms:subject", nsm);
                            if (subjectNode != null)
                            {
                                // As with the authority, only the first dcterms:subject node is
                                // kept, as a one-entry Subjects list.
                                productDto.Subjects = new List<CodeValueDto>();
                                CodeValueDto codevalue = new CodeValueDto();
                                codevalue.ProductId = productDto.Id;
                                codevalue.CodeValueType = Products.Dtos.CodeValueType.Subject;
                                codevalue.Name = subjectNode.InnerText;
                                productDto.Subjects.Add(codevalue);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns null unless the node's resourceIdentifier attribute has a non-empty value.
        /// Otherwise it returns one LinkDto whose name is the "Eform" resource text.
        /// </summary>
        private static List<LinkDto> GetEformLink(XmlNode xmlNode)
        {
            List<LinkDto> Links = null;
            if (xmlNode is object && xmlNode.Attributes is object)
            {
                string eformLink = xmlNode.Attributes["resourceIdentifier"].Value;
                if (!string.IsNullOrEmpty(eformLink))
                {
                    Links = new List<LinkDto>() { new LinkDto() };
                    Links[0].UriText = eformLink;
                    Links[0].Name = Core.Resources.Resources.ToString("Eform");
                }
            }
            return Links;
        }
        /// <summary>
        /// Searches the products per query
        /// </summary>
        /// <param name="query"></param>
        /// <param name="maxResults"></param>
        /// <param name="totalResults"></param>
        /// <returns></returns>
        public List<ProductDto> SearchProduct(string query, int maxResults, out int totalResults)
        {
            List<ProductDto> lstProduct = new List<ProductDto>();
            if (!string.IsNullOrEmpty(query))
            {
                if (ProductDtoList is object && ProductDtoList.Count > 0)
                {
                    ProductDto productList = new ProductDto();
                    foreach (ProductDto productDto in ProductDtoList)
                    {
                        if (productDto is object)
                        {
                            // A title match is added without a duplicate check. The description
                            // and subject checks below skip a product when a result with the same
                            // Id is already in the list, so a product found by several fields
                            // appears once.
                            if (!string.IsNullOrEmpty(productDto.Name) && productDto.Name.IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                                _logger.Debug("Searching in TITLE field");
                                productList = productDto.Clone();
                                productList.Descriptions = null;
                                lstProduct.Add(productList);
                            }
                            if (productDto.Descriptions is object && productDto.Descriptions.Count > 0)
                            {
                                var productdescriptionList = productDto.Descriptions.FirstOrDefault(element => element.Description.IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0);
                                if (productdescriptionList is object)
                                {
                                    _logger.DebugFormat("Searching in DESCRIPTION field: {0}", productDto.Id);
                                    if (lstProduct.Find(element => element.Id == productDto.Id) is null)
                                    {
                                        productList = productDto.Clone();
                                        productList.Descriptions = null;
                                        lstProduct.Add(productList);
                                    }
                                }
                            }
                            if (productDto.Subjects is object && productDto.Subjects.Count > 0)
                            {
                                var productSubjectList = productDto.Subjects.FirstOrDefault(element => element.Name != null && element.Name.IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0);
                                if (productSubjectList is object)
                                {
                                    _logger.DebugFormat("Searching in SUBJECT field: {0}", productDto.Id);
                                    if (lstProduct.Find(element => element.Id == productDto.Id) is null)
                                    {
                                        productList = productDto.Clone();
                                        productList.Descriptions = null;
                                        lstProduct.Add(productList);
                                    }
                                }
                            }
                            productList.Query = query;
                            productList.Partial = true;
                        }
                    }
                }
            }
            // totalResults counts every match before truncation. For example, 12 matches with
            // maxResults 5 give totalResults 12 and five returned products. A maxResults of -1
            // returns all 12, and 0 returns none.
            totalResults = lstProduct.Count;
            if (lstProduct.Count > maxResults && maxResults > -1)
            {
                lstProduct.RemoveRange(maxResults, lstProduct.Count - maxResults);
            }

            if (lstProduct.Count > 0)
            {
                // Scores are computed only for the results that were kept after truncation.
                ProductUtility.SetScore(lstProduct, query);
            }
            return lstProduct;
        }
        /// <summary>
        /// Disposes the static client that all instances share, not a client owned by this instance
        /// alone.
        /// </summary>
        public void Dispose()
        {
            if (_webClient is object)
            {
                _webClient.Dispose();
            }
            GC.SuppressFinalize(this);
        }
    }
}
