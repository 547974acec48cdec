/*
 * Fetches product records from a remote XML product service and returns them as ProductDto
 * objects, either live over HTTP or from an in-memory list of Product entities whose Description
 * holds a JSON-serialized ProductDto. Each public lookup checks HandlerSettings.SearchMethod on
 * every call: Cache reads the static list, and any other value builds a request URL and parses the
 * returned XML. CacheProduct pulls a feed of added, changed and removed ids, downloads each
 * product, builds a full dto through SetProductProperties and SetProductDescriptionDetails, and
 * saves or soft-deletes rows through NHibernate. The static list is shared by all instances behind
 * one lock, and each instance creates its web client on first use and releases it in Dispose.
 */
namespace Dorneno.Kcs.Products.SduVind
{
    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Core.Interfaces;
    using Dorneno.Kcs.Core.Interfaces.Repository;
    using Dorneno.Kcs.Core.Repository;
    using Dorneno.Kcs.Core.Resources;
    using Dorneno.Kcs.Products.Dtos;
    using Dorneno.Kcs.Products.Entities;
    using Dorneno.Kcs.SupportClasses.AllHandlers;
    using log4net;
    using NHibernate;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Xml;

    /// <summary>
    /// Helper to implement methods for search and fetch.
    /// </summary>
    public sealed class SduVindHelper : IDisposable
    {
        /// <summary>
        /// Synchronized object
        /// </summary>
        static object _sync = new object();

        /// <summary>
        /// List to assign first time or when cache is being updated
        /// </summary>
        static List<Product> _products = new List<Product>();

        /// <summary>
        /// Property mapped to List to get and set
        /// </summary>
        public static List<Product> CachedProduct
        {
            // The lock covers only reading the reference. Callers filter and enumerate the
            // returned list outside the lock, so the setter's swap of the whole list is the change
            // this lock orders.
            get
            {
                lock (_sync)
                {
                    return _products;
                }
            }
            // Assigning replaces the list for every later reader, while a reader that already
            // holds the old list keeps using it.
            set
            {
                lock (_sync)
                {
                    _products = value;
                }
            }
        }

        /// <summary>
        /// private web client for detail method
        /// </summary>
        IWebClient _detailsWebClient;

        /// <summary>
        /// log4net object for logging
        /// </summary>
        private ILog _logger;

        /// <summary>
        /// Constructor to initialize the logger
        /// </summary>
        public SduVindHelper()
        {
            // The logger is keyed by this type, so all instances write to the same log4net logger.
            _logger = LogManager.GetLogger(typeof(SduVindHelper));
        }

        /// <summary>
        /// Open this method for page that want to search the product
        /// </summary>
        /// <param name="query">Contains the extracted query for product search</param>
        /// <returns>List of Products</returns>
        public List<ProductDto> SearchProduct(string query)
        {
            // Any value other than Cache sends the query to the remote service, and only Cache
            // searches the in-memory list.
            if (HandlerSettings.SearchMethod != SearchMethod.Cache)
            {
                return this.SearchProductByURL(query);
            }
            else
            {
                return this.SearchProductsFromCache(query);
            }
        }

        /// <summary>
        /// private method for search product by URL
        /// </summary>
        /// <param name="query">Contains the extracted query for product search</param>
        /// <returns>List of products</returns>
        private List<ProductDto> SearchProductByURL(string query)
        {
            // The writer uses the invariant culture, so any non-string setting written into the
            // URL below is formatted without the current culture.
            StringWriter sw = new StringWriter(CultureInfo.InvariantCulture);
            List<ProductDto> retValue = new List<ProductDto>();
            // The client is created on first use and then reused by every later request from this
            // instance until Dispose.
            if (this._detailsWebClient == null)
            {
                this._detailsWebClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient();
            }

            // A null or empty query sends no request and returns the empty list.
            if (!string.IsNullOrEmpty(query))
            {
                this._detailsWebClient.AddWebHeaderCollectionPart(string.Empty);
                // The finished URL has the form
                // BaseUrl?account_id=A&view=product_search&productxml_action=product_search&productmod_keywords=Q&product_collection_id=C&productmod_offset=0&resultsperpage=10.
                // Only the first page of at most ten hits is asked for.
                sw.Write(HandlerSettings.BaseUrl);
                sw.Write("?account_id=");
                sw.Write(HandlerSettings.AccountId);
                sw.Write("&view=product_search&productxml_action=product_search");
                sw.Write("&productmod_keywords=");
                // The query is escaped before it is written into the URL, so characters such
                // as & or spaces stay part of the keywords.
                sw.Write(Uri.EscapeDataString(query));
                sw.Write("&product_collection_id=");
                sw.Write(HandlerSettings.CollectionId);
                sw.Write("&productmod_offset=0");
                sw.Write("&resultsperpage=10");

                // There is no try block here, so a failed download or malformed XML throws to the
                // caller of SearchProduct.
                string searchResultXml = this._detailsWebClient.DownloadString(sw.ToString());
                if (!string.IsNullOrEmpty(searchResultXml))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(searchResultXml);
                    XmlNamespaceManager nsm = new XmlNamespaceManager(xmlDoc.NameTable);
                    // Steps without a prefix, such as indexfeed and product, match elements in no
                    // namespace, while the bisr steps match through this mapping only.
                    nsm.AddNamespace("bisr", "http://zoekdienst.beinformed.nl/schemas/searchresult_1.1.xsd");
                    XmlNode resultCount = xmlDoc.SelectSingleNode("indexfeed/bisr:searchresult/bisr:header/bisr:estimatednumberofresults", nsm);
                    int totalRecords;
                    // Hits are read only when the estimated result count element exists and its
                    // text parses as an integer. A missing or non-numeric count gives an empty
                    // list even if hits are present.
                    if (resultCount != null && int.TryParse(resultCount.InnerText, out totalRecords))
                    {
                        XmlNodeList searchResults = xmlDoc.SelectNodes("indexfeed/bisr:searchresult/bisr:results/bisr:hit", nsm);
                        if (searchResults != null && searchResults.Count > 0)
                        {
                            foreach (XmlNode searchResult in searchResults)
                            {
                                // Hits without a non-empty productID are skipped, which lets
                                // GetProductFromSearchXml read that node without a null check.
                                XmlNode productId = searchResult.SelectSingleNode("bisr:detail/bisr:value/product/productID", nsm);
                                if (productId != null && !string.IsNullOrEmpty(productId.InnerText))
                                {
                                    // Every item added here is a partial dto holding only name, id
                                    // and query, to be completed later through
                                    // GetProductDetailFromPartial.
                                    retValue.Add(this.GetProductFromSearchXml(searchResult, nsm, query));
                                }
                            }
                        }
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// Open this method to get the product detail by passing the product partial dto
        /// </summary>
        /// <param name="partialDto">Contains the partial productDto</param>
        /// <returns>Complete productDto with all necessary detail</returns>
        public ProductDto GetProductDetailFromPartial(ProductDto partialDto)
        {
            // In cache mode only the Id of the partial dto is used and a new dto comes back from
            // the cache. The URL path fills in and returns the same instance instead.
            if (HandlerSettings.SearchMethod != SearchMethod.Cache)
            {
                return this.GetProductDetailFromURL(partialDto);
            }
            else {
                return this.GetProductDetailFromCache(partialDto.Id);
            }
        }

        /// <summary>
        /// private method to get the product detail by url
        /// </summary>
        /// <param name="partialDto">Contains the partial productDto</param>
        /// <returns>Complete productDto with all necessary detail</returns>
        private ProductDto GetProductDetailFromURL(ProductDto partialDto)
        {
            // A null input returns this empty dto, not null. Only a response without a usable
            // product id gives null, at the else branch below.
            ProductDto retValue = new ProductDto();

            if (partialDto != null)
            {
                // From here the caller's own object is filled in, so fields it already carries,
                // such as Query, stay on the result.
                retValue = partialDto;
                if (this._detailsWebClient == null)
                {
                    this._detailsWebClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient();
                }

                StringWriter sw = new StringWriter(CultureInfo.InvariantCulture);
                this._detailsWebClient.AddWebHeaderCollectionPart(string.Empty);
                sw.Write(HandlerSettings.BaseUrl);
                sw.Write("?account_id=");
                sw.Write(HandlerSettings.AccountId);
                sw.Write("&view=product");
                sw.Write("&product_id=");
                // The id is written into the URL as it is, with no escaping.
                sw.Write(retValue.Id);
                sw.Write("&product_collection_id=");
                sw.Write(HandlerSettings.CollectionId);

                string labelXml = this._detailsWebClient.DownloadString(sw.ToString());
                // The whole response is written to the debug log before it is parsed.
                _logger.Debug(string.Format("prodct xml:{0}", labelXml));

                XmlDocument xmlDoc = new XmlDocument();
                // There is no empty check here, so an empty or malformed response makes LoadXml
                // throw and the exception reaches the caller.
                xmlDoc.LoadXml(labelXml);
                XmlNode productNode = xmlDoc.SelectSingleNode("page/product");
                if (productNode != null &&
                    productNode.Attributes != null &&
                    productNode.Attributes["id"] != null &&
                    !string.IsNullOrEmpty(productNode.Attributes["id"].Value))
                {
                    // The id from the response's id attribute replaces the one the partial dto
                    // carried.
                    retValue.Id = productNode.Attributes["id"].Value;
                    SetProductProperties(retValue, productNode);
                    // Descriptions are built from the raw response text by running the configured
                    // XSLTs over it, not from the parsed node.
                    this.SetProductDescriptionDetails(retValue, labelXml);

                    // Sort Description
                    retValue.Descriptions.Sort(new DescriptionDocumentComparer());

                    retValue.Partial = false;
                    // ObjectSource becomes the namespace string Dorneno.Kcs.Products.SduVind, so
                    // the caption is looked up under the resource key
                    // Dorneno.Kcs.Products.SduVind.HandlerSettingName.
                    retValue.ObjectSource = GetType().Namespace;
                    retValue.ObjectSourceCaption = Resources.ToString(retValue.ObjectSource + ".HandlerSettingName");
                }
                else
                {
                    // A response with no page/product node, or one with a missing or empty id
                    // attribute, gives null to the caller.
                    retValue = null;
                }
            }

            return retValue;
        }

        /// <summary>
        /// static method to set the productDto properties
        /// </summary>
        /// <param name="productDto">Contains the productDto</param>
        /// <param name="productNode">Contains the product xml node</param>
        private static void SetProductProperties(ProductDto productDto, XmlNode productNode)
        {
            // When either argument is null the dto is left as it is. Otherwise every element read
            // below through SelectSingleNode(...).InnerText must exist, or a
            // NullReferenceException is thrown. Application is the one element with a fallback,
            // the empty string.
            if (productDto != null && productNode != null)
            {
                productDto.Name = productNode.SelectSingleNode("name").InnerText;
                // DateTime.TryParse uses the current culture. When it fails the out value is
                // DateTime.MinValue, and that value is stored, so an unparsable date shows up as
                // MinValue rather than as an error.
                DateTime.TryParse(productNode.SelectSingleNode("created").InnerText, out DateTime createdDate);
                productDto.Created = createdDate;
                DateTime.TryParse(productNode.SelectSingleNode("updated").InnerText, out DateTime updatedDate);
                productDto.LastUpdated = updatedDate;
                productDto.Language = productNode.SelectSingleNode("language").InnerText;
                productDto.Abbreviation = productNode.SelectSingleNode("abbr").InnerText;
                productDto.Conditions = productNode.SelectSingleNode("conditions").InnerText;
                productDto.Application = productNode.SelectSingleNode("application") != null ? productNode.SelectSingleNode("application").InnerText : string.Empty;
                productDto.Costs = productNode.SelectSingleNode("costs").InnerText;

                // The authorities container holds children named authoritie, and each must have id
                // and name children. These entries, like results and roles, get no CodeValueType.
                XmlNodeList authorityNodes = productNode.SelectSingleNode("authorities").SelectNodes("authoritie");
                List<CodeValueDto> authorities = new List<CodeValueDto>();
                foreach (XmlNode authorityNode in authorityNodes)
                {
                    CodeValueDto authority = new CodeValueDto();
                    authority.Id = authorityNode.SelectSingleNode("id").InnerText;
                    authority.Name = authorityNode.SelectSingleNode("name").InnerText;
                    authorities.Add(authority);
                }

                productDto.Authorities = authorities;

                XmlNodeList categoryNodes = productNode.SelectSingleNode("categories").SelectNodes("category");
                List<CodeValueDto> categories = new List<CodeValueDto>();
                foreach (XmlNode categoryNode in categoryNodes)
                {
                    CodeValueDto category = new CodeValueDto();
                    category.Id = categoryNode.SelectSingleNode("id").InnerText;
                    category.Name = categoryNode.SelectSingleNode("name").InnerText;
                    // Categories, subjects, target groups and themes are tagged with their
                    // CodeValueType so that consumers can tell the lists apart once they share the
                    // CodeValueDto shape.
                    category.CodeValueType = CodeValueType.Category;
                    categories.Add(category);
                }

                productDto.Categories = categories;
                productDto.Copyright = productNode.SelectSingleNode("copyright").InnerText;

                DateTime.TryParse(productNode.SelectSingleNode("updated").InnerText, out DateTime expiry);
                productDto.ExpiryDate = expiry;

                XmlNodeList lawRuleNodes = productNode.SelectSingleNode("law_rules").SelectNodes("law_rule");
                List<LawRuleDto> lawRules = new List<LawRuleDto>();
                foreach (XmlNode lawNode in lawRuleNodes)
                {
                    LawRuleDto lawRuleDto = new LawRuleDto();
                    // Each law_rule needs both an id and a type attribute. A type that is not an
                    // integer is stored as 0 because TryParse fails.
                    lawRuleDto.Id = lawNode.Attributes["id"].Value;
                    lawRuleDto.Name = lawNode.SelectSingleNode("law_rule_name").InnerText;
                    lawRuleDto.Url = lawNode.SelectSingleNode("url").InnerText;
                    int.TryParse(lawNode.Attributes["type"].Value, out int type);
                    lawRuleDto.Type = type;
                    lawRules.Add(lawRuleDto);
                }

                productDto.LawRule = lawRules;

                XmlNodeList linkNodes = productNode.SelectSingleNode("formulieren_extern").SelectNodes("formulier");
                List<LinkDto> links = new List<LinkDto>();
                foreach (XmlNode linkNode in linkNodes)
                {
                    LinkDto linkDto = new LinkDto();
                    // The link id attribute is optional, but label and href children are required.
                    if (linkNode.Attributes["id"] != null)
                    {
                        linkDto.Id = linkNode.Attributes["id"].Value;
                    }

                    linkDto.Name = linkNode.SelectSingleNode("label").InnerText;
                    linkDto.UriText = linkNode.SelectSingleNode("href").InnerText;
                    links.Add(linkDto);
                }

                productDto.Links = links;
                // This runs only after Links is assigned, so ProductUtility sees the complete link
                // list of this product.
                ProductUtility.OverridePrefillEFormUrlFromCache(productDto);

                PeriodDto period = new PeriodDto();
                // The publish window follows the same TryParse rule, so an empty or unparsable
                // publish_from or publish_to becomes DateTime.MinValue.
                DateTime.TryParse(productNode.SelectSingleNode("publish_from").InnerText, out DateTime startDate);
                period.StartDate = startDate;
                DateTime.TryParse(productNode.SelectSingleNode("publish_to").InnerText, out DateTime endDate);
                period.EndDate = endDate;
                productDto.PublishPeriod = period;

                XmlNodeList resultNodes = productNode.SelectSingleNode("resultaten").SelectNodes("resultaat");
                List<CodeValueDto> results = new List<CodeValueDto>();
                foreach (XmlNode resultNode in resultNodes)
                {
                    CodeValueDto result = new CodeValueDto();
                    result.Id = resultNode.SelectSingleNode("id").InnerText;
                    result.Name = resultNode.SelectSingleNode("name").InnerText;
                    results.Add(result);
                }

                productDto.Results = results;

                XmlNodeList roleNodes = productNode.SelectSingleNode("vind_rollen").SelectNodes("vind_rol");
                List<CodeValueDto> vindRoles = new List<CodeValueDto>();
                foreach (XmlNode roleNode in roleNodes)
                {
                    CodeValueDto vindRole = new CodeValueDto();
                    vindRole.Id = roleNode.SelectSingleNode("id").InnerText;
                    vindRole.Name = roleNode.SelectSingleNode("name").InnerText;
                    vindRoles.Add(vindRole);
                }

                productDto.Roles = vindRoles;

                XmlNodeList subjectNodes = productNode.SelectSingleNode("subjects1").SelectNodes("subject");
                List<CodeValueDto> subjects = new List<CodeValueDto>();
                foreach (XmlNode subjectNode in subjectNodes)
                {
                    CodeValueDto subject = new CodeValueDto();
                    subject.Id = subjectNode.SelectSingleNode("id").InnerText;
                    subject.Name = subjectNode.SelectSingleNode("name").InnerText;
                    subject.CodeValueType = CodeValueType.Subject;
                    subjects.Add(subject);
                }

                productDto.Subjects = subjects;

                XmlNode synonoemNode = productNode.SelectSingleNode("synoniemen");
                // The child element name depends on the mode: synoniem children when SearchMethod
                // is Cache, and subject children of synoniemen otherwise. The synoniemen element
                // itself must exist in both cases.
                XmlNodeList synoemNodes = HandlerSettings.SearchMethod == SearchMethod.Cache ? synonoemNode.SelectNodes("synoniem") : synonoemNode.SelectNodes("subject");

                List<SynonymsDto> synonoems = new List<SynonymsDto>();
                foreach (XmlNode synonoemNode1 in synoemNodes)
                {
                    SynonymsDto synonoem = new SynonymsDto();
                    // The full inner text of each element becomes one synonym.
                    // SaveOrUpdateProducts joins these into the Keywords column that the cache
                    // search matches against.
                    synonoem.SynonymsValue = synonoemNode1.InnerText;
                    synonoems.Add(synonoem);
                }

                productDto.Synonym = synonoems;

                XmlNodeList targetNodes = productNode.SelectSingleNode("target_groups").SelectNodes("target_group");
                List<CodeValueDto> targets = new List<CodeValueDto>();
                foreach (XmlNode targetNode in targetNodes)
                {
                    CodeValueDto target = new CodeValueDto();
                    target.Id = targetNode.SelectSingleNode("id").InnerText;
                    target.Name = targetNode.SelectSingleNode("name").InnerText;
                    target.CodeValueType = CodeValueType.TargetGroup;
                    targets.Add(target);
                }

                productDto.TargetGroups = targets;

                XmlNodeList themeNodes = productNode.SelectSingleNode("vind_themes").SelectNodes("vind_theme");
                List<CodeValueDto> themes = new List<CodeValueDto>();
                foreach (XmlNode themeNode in themeNodes)
                {
                    CodeValueDto theme = new CodeValueDto();
                    theme.Id = themeNode.SelectSingleNode("id").InnerText;
                    theme.Name = themeNode.SelectSingleNode("name").InnerText;
                    theme.CodeValueType = CodeValueType.Theme;
                    themes.Add(theme);
                }

                productDto.Themes = themes;
            }
        }

        /// <summary>
        /// Open this method to get product from the searched URL
        /// </summary>
        /// <param name="searchResult">Contains the searched XML node</param>
        /// <param name="nsm">Contains the namespace manager</param>
        /// <param name="query">Contains the extracted query for fetch the product detail</param>
        /// <returns>Return partial productDto</returns>
        public ProductDto GetProductFromSearchXml(XmlNode searchResult, XmlNamespaceManager nsm, string query)
        {
            // A null node returns an empty dto, not null. The title node must exist, and the
            // productID node has already been checked by SearchProductByURL.
            ProductDto retValue = new ProductDto();
            if (searchResult != null)
            {
                retValue.Name = searchResult.SelectSingleNode("bisr:title", nsm).InnerText;
                retValue.Id = searchResult.SelectSingleNode("bisr:detail/bisr:value/product/productID", nsm).InnerText;
                // The query stays on the partial dto. The URL detail path keeps the same object,
                // so the query is still there when internal descriptions are merged.
                retValue.Query = query;
                retValue.Partial = true;
                retValue.ObjectSource = GetType().Namespace;
                retValue.ObjectSourceCaption = Resources.ToString(retValue.ObjectSource + ".HandlerSettingName");
            }

            return retValue;
        }

        /// <summary>
        /// private method to set product description
        /// </summary>
        /// <param name="productDto">Contains the productDto</param>
        /// <param name="productDetailsXml">Contains product details xml</param>
        private void SetProductDescriptionDetails(ProductDto productDto, string productDetailsXml)
        {
            // Descriptions is replaced with a new list only when both arguments are usable.
            // Otherwise it is left as it was, and callers sort it right after this call.
            if (productDto != null && !string.IsNullOrEmpty(productDetailsXml))
            {
                List<DescriptionDocumentDto> internalDescriptions = new List<DescriptionDocumentDto>();
                productDto.Descriptions = new List<DescriptionDocumentDto>();

                // The public XSLT must produce well-formed XML. Every Description element at any
                // depth of its output becomes one candidate description.
                if (!string.IsNullOrEmpty(HandlerSettings.Xslt))
                {
                    string description = StringFunctions.Transform(HandlerSettings.Xslt, productDetailsXml);

                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(description);

                    XmlNodeList nodes = doc.SelectNodes("//Description");
                    if (nodes != null && nodes.Count > 0)
                    {
                        foreach (XmlNode node in nodes)
                        {
                            // A node whose text is empty after tag removal and trimming is
                            // skipped, so a description made only of markup and whitespace is left
                            // out of the public list.
                            if (!string.IsNullOrEmpty(HtmlRemoval.RemoveTags(node.InnerText).Trim()))
                            {
                                // The fragment is wrapped in html and body so that the HTML parser
                                // gets a whole document. Its relative links are then resolved
                                // against HandlerSettings.RelativeUrl.
                                string htmlCode = "<html>" + "<body>" + node.InnerText + "</body>" + "</html>";
                                htmlCode = HtmlParser.ConvertRelativeToAboluteLinks(htmlCode, HandlerSettings.RelativeUrl);

                                DescriptionDocumentDto descriptionDocument = new DescriptionDocumentDto
                                {
                                    Description = htmlCode
                                };

                                if (node.Attributes != null && node.Attributes.Count > 0)
                                {
                                    if (node.Attributes["Title"] != null)
                                    {
                                        descriptionDocument.Title = node.Attributes["Title"].Value;
                                    }
                                    if (node.Attributes["DisplayOrder"] != null && !string.IsNullOrEmpty(node.Attributes["DisplayOrder"].Value))
                                    {
                                        // Convert.ToInt32 throws FormatException on a non-numeric
                                        // value, which leaves this method and its caller. For
                                        // example, DisplayOrder="3" gives 3, while
                                        // DisplayOrder="first" throws.
                                        descriptionDocument.DisplayOrder = Convert.ToInt32(node.Attributes["DisplayOrder"].Value);
                                    }
                                }

                                productDto.Descriptions.Add(descriptionDocument);

                                _logger.Debug("value of desription " + descriptionDocument.Description);
                                _logger.Debug("value of title " + descriptionDocument.Title);
                            }
                        }
                    }
                }

                // The internal XSLT is a separate, optional pass over the same product XML. Its
                // descriptions are all flagged as internal.
                if (!string.IsNullOrEmpty(HandlerSettings.InternalXslt))
                {
                    string internalDescriptionXML = StringFunctions.Transform(HandlerSettings.InternalXslt, productDetailsXml);

                    XmlDocument internalDescriptionDoc = new XmlDocument();
                    internalDescriptionDoc.LoadXml(internalDescriptionXML);

                    XmlNodeList internalDescriptionNodes = internalDescriptionDoc.SelectNodes("//Description");
                    if (internalDescriptionNodes != null && internalDescriptionNodes.Count > 0)
                    {
                        foreach (XmlNode node in internalDescriptionNodes)
                        {
                            // This pass checks only for empty text, without removing tags, so an
                            // internal description that is only markup is still kept.
                            if (!string.IsNullOrEmpty(node.InnerText))
                            {
                                string htmlCode = "<html>" + "<body>" + node.InnerText + "</body>" + "</html>";

                                htmlCode = HtmlParser.ConvertRelativeToAboluteLinks(htmlCode, HandlerSettings.RelativeUrl);

                                DescriptionDocumentDto descriptionDocument = new DescriptionDocumentDto
                                {
                                    Description = htmlCode
                                };

                                if (node.Attributes != null && node.Attributes.Count > 0)
                                {
                                    if (node.Attributes["Title"] != null)
                                    {
                                        descriptionDocument.Title = node.Attributes["Title"].Value;
                                    }
                                    if (node.Attributes["DisplayOrder"] != null && !string.IsNullOrEmpty(node.Attributes["DisplayOrder"].Value))
                                    {
                                        descriptionDocument.DisplayOrder = Convert.ToInt32(node.Attributes["DisplayOrder"].Value);
                                    }
                                }

                                descriptionDocument.IsInternal = true;
                                // Merge is compared without regard to case: Merge="TRUE" puts the
                                // document into the merge group, while a missing attribute or
                                // Merge="yes" adds it to the product directly.
                                if (node.Attributes != null && node.Attributes["Merge"] != null && string.Compare(node.Attributes["Merge"].Value, "True", StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    internalDescriptions.Add(descriptionDocument);
                                }
                                else {
                                    productDto.Descriptions.Add(descriptionDocument);
                                }
                            }
                        }

                        // All documents in the merge group are combined by ProductUtility into at
                        // most one description, using the dto's Query. A null result adds nothing.
                        if(internalDescriptions != null && internalDescriptions.Count > 0)
                        {
                            var descriptionDto = ProductUtility.MergeInternalDescriptionDocumentList(internalDescriptions, productDto.Query);
                            if (descriptionDto != null)
                            {
                                productDto.Descriptions.Add(descriptionDto);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Open this method to get product from the product id
        /// </summary>
        /// <param name="productId">Contains the product id</param>
        /// <returns>return productDto</returns>
        public ProductDto GetProductFromId(string productId)
        {
            // The two modes return different shapes: the cache returns a full deserialized dto, or
            // an empty dto when the id is unknown, while the URL path returns a partial dto or
            // null.
            if( HandlerSettings.SearchMethod != SearchMethod.Cache)
            {
                return this.GetProductByIdFromURL(productId);
            }
            else
            {
                return this.GetProductDetailFromCache(productId);
            }
        }

        /// <summary>
        /// Private method to get prodcut from the product id
        /// </summary>
        /// <param name="productId">Contains the product id</param>
        /// <returns>return productDto</returns>
        private ProductDto GetProductByIdFromURL(string productId)
        {
            // The result stays null unless the response holds a product with a non-empty id.
            ProductDto retValue = null;

            if (this._detailsWebClient == null)
            {
                this._detailsWebClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient();
            }

            StringWriter sw = new StringWriter(CultureInfo.InvariantCulture);
            this._detailsWebClient.AddWebHeaderCollectionPart(string.Empty);
            sw.Write(HandlerSettings.BaseUrl);
            sw.Write("?account_id=");
            sw.Write(HandlerSettings.AccountId);
            sw.Write("&view=product");
            sw.Write("&product_id=");
            sw.Write(productId);
            sw.Write("&product_collection_id=");
            sw.Write(HandlerSettings.CollectionId);

            string labelXml = this._detailsWebClient.DownloadString(sw.ToString());
            // An empty response returns null without parsing.
            if (!string.IsNullOrEmpty(labelXml))
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(labelXml);
                XmlNode productNode = doc.SelectSingleNode("page/product");

                if (productNode != null && productNode.Attributes["id"] != null && !string.IsNullOrEmpty(productNode.Attributes["id"].Value))
                {
                    retValue = new ProductDto();
                    retValue.ObjectSource = GetType().Namespace;
                    retValue.ObjectSourceCaption = Resources.ToString(retValue.ObjectSource + ".HandlerSettingName");
                    retValue.Id = productNode.Attributes["id"].Value;
                    // Only the name and the publish window are read, and Partial is true, so the
                    // caller must fetch the full detail through GetProductDetailFromPartial.
                    retValue.Name = productNode.SelectSingleNode("name").InnerText;
                    PeriodDto period = new PeriodDto();
                    DateTime.TryParse(productNode.SelectSingleNode("publish_from").InnerText, out DateTime startDate);
                    period.StartDate = startDate;
                    DateTime.TryParse(productNode.SelectSingleNode("publish_to").InnerText, out DateTime endDate);
                    period.EndDate = endDate;
                    retValue.PublishPeriod = period;
                    retValue.Partial = true;
                }
            }

            return retValue;
        }

        /// <summary>
        /// Open this method for open to cache the product
        /// </summary>
        /// <param name="serverTimeStr">Contains the server time from which changes are fetched</param>
        /// <param name="weeklyRequest">Contains whether the whole collection is requested</param>
        public void CacheProduct(string serverTimeStr, bool weeklyRequest)
        {
            // Every exception in the sync is logged and not rethrown, so a caller cannot tell
            // success from failure. Each SaveOrUpdateProducts call commits its own transaction, so
            // added products may already be saved when a later step fails.
            try
            {
                string productUrl = string.Empty;
                // A weekly request asks for the whole collection. Otherwise the URL ends in
                // /startdatetime/ followed by serverTimeStr, which GetServerDateTime produces in
                // the compact yyyyMMddTHHmmss form.
                if (weeklyRequest) {
                    productUrl = string.Format("{0}/delta/pdc/3.0/account/{1}/collectie/{2}", HandlerSettings.BaseUrl, HandlerSettings.AccountId, HandlerSettings.CollectionId);
                }
                else {
                    productUrl = string.Format("{0}/delta/pdc/3.0/account/{1}/collectie/{2}/startdatetime/{3}", HandlerSettings.BaseUrl, HandlerSettings.AccountId, HandlerSettings.CollectionId, serverTimeStr);
                }

                // SaveOrUpdateProducts downloads through this field without its own null check, so
                // it depends on the client being created here first.
                if (this._detailsWebClient == null)
                {
                    this._detailsWebClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient();
                }

                this._detailsWebClient.AddWebHeaderCollectionPart(string.Empty);

                string productIdsXml = this._detailsWebClient.DownloadString(productUrl);
                _logger.Debug("ProductIdsXml: " + productIdsXml);

                if (!string.IsNullOrEmpty(productIdsXml))
                {
                    // Existing rows are read once before any save, and rows saved as new during
                    // this run are added to this list, so updates and the weekly mismatch check
                    // both work on it.
                    List<Product> existingProducts = GetProductsFromDatabase();

                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(productIdsXml);

                    DateTime serverDateTime = DateTime.MinValue;
                    // The feed's server time must match yyyy-MM-ddTHH:mm:ss exactly. When it is
                    // missing or in another form, DateTime.MinValue is used, and that becomes
                    // LastUpdatedOn for every row saved in this run.
                    if (doc.SelectSingleNode("response/servertime") != null &&
                        doc.SelectSingleNode("response/servertime").FirstChild != null &&
                        !string.IsNullOrEmpty(doc.SelectSingleNode("response/servertime").FirstChild.Value))
                    {
                        DateTime.TryParseExact(doc.SelectSingleNode("response/servertime").FirstChild.Value, "yyyy-MM-ddTHH:mm:ss",
                            CultureInfo.InvariantCulture, DateTimeStyles.None, out serverDateTime);
                    }

                    // Only the added list passes weeklyRequest, so the mismatch cleanup in
                    // SaveOrUpdateProducts runs for that list alone. The order added, then
                    // changed, then removed means an id in both the changed and removed lists ends
                    // marked deleted.
                    XmlNodeList productIdNodes = doc.SelectNodes("response/addedids/itemid");
                    if (productIdNodes.Count > 0)
                    {
                        _logger.Debug("Total new added: " + productIdNodes.Count);
                        this.SaveOrUpdateProducts(productIdNodes, serverDateTime, existingProducts, weeklyRequest);
                    }

                    productIdNodes = doc.SelectNodes("response/changedids/itemid");
                    if (productIdNodes.Count > 0)
                    {
                        _logger.Debug("Total updated: " + productIdNodes.Count);
                        this.SaveOrUpdateProducts(productIdNodes, serverDateTime, existingProducts);
                    }

                    productIdNodes = doc.SelectNodes("response/removedids/itemid");
                    if (productIdNodes.Count > 0)
                    {
                        _logger.Debug("Total removed: " + productIdNodes.Count);
                        this.DeleteProducts(productIdNodes);
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error("Received error at the time of product list fetching");
                _logger.Error(e);
            }
        }

        /// <summary>
        /// Private method to delete the products
        /// </summary>
        /// <param name="productIdNodes">Contains the product ids</param>
        private void DeleteProducts(XmlNodeList productIdNodes)
        {
            // Ids are taken as the text of each itemid's first child and kept as strings. Unlike
            // in the save path, they are not parsed as integers.
            List<string> deletedIds = new List<string>();
            foreach (XmlNode productIdNode in productIdNodes)
            {
                if (!string.IsNullOrEmpty(productIdNode.FirstChild.Value))
                {
                    _logger.Debug("Deleting Id: " + productIdNode.FirstChild.Value);
                    deletedIds.Add(productIdNode.FirstChild.Value);
                }
            }

            // When no usable ids remain, no persistence session is opened.
            if (!deletedIds.Any())
            {
                return;
            }

            using (PersistenceManager pm = new PersistenceManager())
            {
                using (IPersistenceManager ipm = pm.CdrPersistenceManager())
                {
                    using (ITransaction tx = ipm.Session.BeginTransaction())
                    {
                        try
                        {
                            // Update IsDeleted field.
                            IQuery updateQuery = ipm.Session.CreateQuery("update Dorneno.Kcs.Products.Entities.Product set IsDeleted = :isDeleted where ProductId in (:productIds)");
                            updateQuery.SetParameter("isDeleted", true);
                            updateQuery.SetParameterList("productIds", deletedIds);
                            // A timeout of 0 lifts the command time limit for this bulk update.
                            updateQuery.SetTimeout(0);
                            updateQuery.ExecuteUpdate();
                            // The commit is inside the try, so a failed update is logged and the
                            // using block disposes the transaction without a commit.
                            tx.Commit();
                        }
                        catch (Exception ex)
                        {
                            _logger.Error(ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Private method to save or update the product
        /// </summary>
        /// <param name="productIds">Contains product ids</param>
        /// <param name="serverDateTime">COntains the server datetime<</param>
        /// <param name="existingProducts">Contains the products to be exist in DB</param>
        /// <param name="weeklyRequest">Contains the weekly request</param>
        private void SaveOrUpdateProducts(XmlNodeList productIds, DateTime serverDateTime, List<Product> existingProducts, bool weeklyRequest = false)
        {
            // The counter counts saved or updated products so that the session can be flushed and
            // cleared after every fifty.
            int counter = 0;
            // In weekly runs this list collects every id the feed returned, including ids whose
            // fetch failed. DeleteMismatchedProducts then marks only the rows absent from the
            // feed.
            List<string> productIdStr = null;
            if (productIds != null && productIds.Count > 0)
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (IPersistenceManager ipm = pm.CdrPersistenceManager())
                    {
                        // One transaction covers the whole list and is committed after the loop.
                        // Errors for single products are caught inside the loop, so one failing
                        // product does not stop the rest.
                        using (ITransaction tx = ipm.Session.BeginTransaction())
                        {
                            foreach (XmlNode id in productIds)
                            {
                                int productId = 0;
                                // Ids that do not parse as integers are skipped without a log
                                // entry and are not added to productIdStr.
                                if (int.TryParse(id.FirstChild.Value, out productId))
                                {
                                    try
                                    {
                                        // Each product is downloaded on its own from the
                                        // single-item endpoint, for example
                                        // BaseUrl/single/pdc/3.0/account/A/collectie/C/item/123
                                        // for id 123.
                                        string productUrl = string.Format("{0}/single/pdc/3.0/account/{1}/collectie/{2}/item/{3}", HandlerSettings.BaseUrl, HandlerSettings.AccountId, HandlerSettings.CollectionId, productId);

                                        _logger.Debug("Fetch url: " + productUrl);
                                        string productXml = this._detailsWebClient.DownloadString(productUrl);
                                        _logger.Debug("ProductXml: " + productXml);

                                        if (!string.IsNullOrEmpty(productXml))
                                        {
                                            XmlDocument doc = new XmlDocument();
                                            doc.LoadXml(productXml);

                                            // Namespaces are stripped so that the plain
                                            // page/product paths match. productXml is replaced
                                            // with the stripped text, so both XSLTs run on the
                                            // stripped form as well.
                                            doc = this.StripDocumentNamespace(doc);
                                            productXml = doc.InnerXml;

                                            XmlNode productNode = doc.SelectSingleNode("page/product");

                                            if (productNode != null && productNode.Attributes["id"] != null && !string.IsNullOrEmpty(productNode.Attributes["id"].Value))
                                            {
                                                ProductDto productDto = new ProductDto();

                                                productDto.Id = productNode.Attributes["id"].Value;
                                                productDto.ObjectSource = GetType().Namespace;
                                                productDto.ObjectSourceCaption = Resources.ToString(productDto.ObjectSource + ".HandlerSettingName");

                                                SetProductProperties(productDto, productNode);
                                                this.SetProductDescriptionDetails(productDto, productXml);

                                                // Sort Description
                                                productDto.Descriptions.Sort(new DescriptionDocumentComparer());

                                                productDto.Partial = false;

                                                // In weekly runs each successfully built id is
                                                // recorded as present in the feed.
                                                if (weeklyRequest && !string.IsNullOrEmpty(productDto.Id))
                                                {
                                                    if (productIdStr == null)
                                                        productIdStr = new List<string>();

                                                    productIdStr.Add(productDto.Id);
                                                }

                                                // Rows are matched on the ProductId string.
                                                // existingProducts holds only rows that are not
                                                // deleted, so a product whose earlier row was
                                                // soft-deleted falls to the else branch and is saved
                                                // as a new Product.
                                                if (existingProducts != null && existingProducts.Any(x => x.ProductId == productDto.Id))
                                                {
                                                    this._logger.Debug("Product updated: " + productDto.Id + " Product name" + productDto.Name);
                                                    Product product = existingProducts.FirstOrDefault(x => x.ProductId == productDto.Id);

                                                    product.Name = productDto.Name;
                                                    // The synonyms are joined with commas, for example
                                                    // synonyms a and b give "a,b", and no synonyms give
                                                    // the empty string. This is the Keywords text the
                                                    // cache search matches against.
                                                    product.Keywords = (productDto.Synonym !=null && productDto.Synonym.Any()) ?
                                                            string.Join(",", productDto.Synonym.Select(x => x.SynonymsValue).ToList()) : string.Empty;
                                                    // Description stores the whole dto as JSON, and the
                                                    // cache lookups deserialize it back into a
                                                    // ProductDto.
                                                    product.Description = JsonConvert.SerializeObject(productDto);
                                                    product.ObjectSource = GetType().Namespace;
                                                    // LastUpdatedOn takes the feed's server time, not
                                                    // the product's own updated date. Every row touched
                                                    // in one run gets the same value, and
                                                    // GetServerDateTime later reads back the highest
                                                    // one.
                                                    product.LastUpdatedOn = serverDateTime;
                                                    product.IsDeleted = false;

                                                    ipm.Session.Update(product);
                                                }
                                                else
                                                {
                                                    this._logger.Debug("Product updated: " + productDto.Id + " Product name" + productDto.Name);
                                                    // IsDeleted is not set on a new row, so it keeps the
                                                    // entity's default.
                                                    Product product = new Product()
                                                    {
                                                        ProductId = productDto.Id,
                                                        Name = productDto.Name,
                                                        Keywords = (productDto.Synonym !=null && productDto.Synonym.Any()) ?
                                                            string.Join(",", productDto.Synonym.Select(x => x.SynonymsValue).ToList()) : string.Empty,
                                                        Description = JsonConvert.SerializeObject(productDto),
                                                        ObjectSource = GetType().Namespace,
                                                        LastUpdatedOn = serverDateTime
                                                    };

                                                    ipm.Session.Save(product);
                                                    // The new row is added to the shared list so that
                                                    // the changed-ids pass and the weekly mismatch check
                                                    // both see it as existing. When the list is null
                                                    // this step is skipped.
                                                    existingProducts?.Add(product);
                                                }

                                                counter++;

                                                // Flushing and clearing every fifty products keeps
                                                // the session from growing over a large feed.
                                                // Entities in existingProducts are detached after
                                                // Clear, and a later Session.Update on one of them
                                                // reattaches it.
                                                if (counter == 50)
                                                {
                                                    ipm.Session.Flush();
                                                    ipm.Session.Clear();
                                                    _logger.Debug("Flushed and Cleared of products");
                                                    counter = 0;
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        _logger.Error("Received error at the time of product fetch: " + productId.ToString());
                                        _logger.Error(ex);
                                        // A weekly fetch that failed still records its id, so the
                                        // existing row for that id is not marked deleted by the
                                        // mismatch check.
                                        if (weeklyRequest)
                                        {
                                            if (productIdStr == null)
                                                productIdStr = new List<string>();

                                            productIdStr.Add(id.FirstChild.Value);
                                        }
                                    }
                                }
                            }

                            // Only weekly runs fill productIdStr, so only a weekly added list can
                            // trigger the mismatch cleanup.
                            if (productIdStr != null && productIdStr.Count > 0)
                            {
                                // The cleanup opens its own PersistenceManager and transaction,
                                // which commit before tx below does.
                                this.DeleteMismatchedProducts(productIdStr, existingProducts);
                            }
                            
                            // All saves and updates from this call are committed here. If the
                            // commit throws, the exception goes to CacheProduct's handler.
                            tx.Commit();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Private method to delete products
        /// </summary>
        /// <param name="productIdStr">Contains the product ids</param>
        /// <param name="existingProducts">Contains the list of products</param>
        private void DeleteMismatchedProducts(List<string> productIdStr, List<Product> existingProducts)
        {
            try
            {
                // The method returns early only when both lists are empty.
                if (!existingProducts.Any() && !productIdStr.Any())
                {
                    return;
                }

                // Find mismatched product ids.
                List<string> deletedIds = existingProducts.Where(p => !productIdStr.Contains(p.ProductId)).Select(p => p.ProductId).ToList();
                if (!deletedIds.Any())
                {
                    return;
                }

                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (IPersistenceManager ipm = pm.CdrPersistenceManager())
                    {
                        using (ITransaction tx = ipm.Session.BeginTransaction())
                        {
                            try
                            {
                                // Update IsDeleted field.
                                IQuery updateQuery = ipm.Session.CreateQuery("update Dorneno.Kcs.Products.Entities.Product set IsDeleted = :isDeleted where ProductId in (:productIds)");
                                updateQuery.SetParameter("isDeleted", true);
                                updateQuery.SetParameterList("productIds", deletedIds);
                                updateQuery.SetTimeout(0);
                                updateQuery.ExecuteUpdate();
                                tx.Commit();
                            }
                            catch (Exception ex)
                            {
                                // A failed update is rolled back and logged. Neither this catch
                                // nor the outer one rethrows.
                                tx.Rollback();
                                _logger.Error(ex);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error("Received error at the time of matching product to be deleted.");
                _logger.Error(e);
            }
        }

        /// <summary>
        /// Private method to strip xml
        /// </summary>
        /// <param name="oldDom">Contains old DOM</param>
        /// <returns>Return namespace-stripped DOM</returns>
        private XmlDocument StripDocumentNamespace(XmlDocument oldDom)
        {
            // When the root element has no attributes, the method returns this new document
            // without loading anything. Its page/product lookup in the caller then finds nothing,
            // and that product is skipped.
            XmlDocument retValue = new XmlDocument();

            if (oldDom.DocumentElement != null &&
                oldDom.DocumentElement.Attributes.Count > 0)
            {
                // removed all attributes in root element.
                oldDom.DocumentElement.RemoveAllAttributes();

                XmlElement scproduct = null;
                // The search looks only at the children of the root's first child and stops at the
                // first element named overheidproduct:scproduct.
                foreach (XmlElement elem in oldDom.DocumentElement.ChildNodes.Item(0).ChildNodes)
                {
                    if (elem.Name == "overheidproduct:scproduct")
                    {
                        scproduct = elem;
                        break;
                    }
                }

                // The scproduct element is removed from the tree before the text is serialized and
                // stripped.
                scproduct.ParentNode.RemoveChild(scproduct);

                // Strip namespace.
                retValue.LoadXml(new Regex("(xmlns:?[^=]*=[\"][^\"]*[\"])", RegexOptions.IgnoreCase | RegexOptions.Multiline).Replace(oldDom.OuterXml, ""));
            }

            // OuterXml keeps the XML declaration, so a loaded document usually has two top-level
            // nodes. The first of them is removed here.
            if (retValue.ChildNodes.Count > 1)
            {
                // Remove extra xml-schema from xml prolog.
                retValue.ChildNodes[0].ParentNode.RemoveChild(retValue.ChildNodes[0]);
            }

            return retValue;
        }

        /// <summary>
        /// Private method to search products from Db
        /// </summary>
        /// <param name="query">Contains query for searching proudcts</param>
        /// <returns>Returns the searched products</returns>
        private List<ProductDto> SearchProductsFromCache(string query)
        {
            List<ProductDto> retValue = new List<ProductDto>();
            try
            {
                // The search matches case-insensitive substrings in Name, Keywords and
                // Description. Description holds the JSON text of the dto, so a query can also
                // match property names and values inside that JSON.
                _logger.DebugFormat("search product by {0}", query);

                // CachedProduct is read once under the lock, and the filter then runs outside it.
                // A null query or a null Name, Description or Keywords makes Contains throw, and
                // the catch then returns whatever was collected.
                List<Product> searchedProducts = CachedProduct.Where(x => x.Name.Contains(query, StringComparison.OrdinalIgnoreCase) ||
                                                            x.Description.Contains(query, StringComparison.OrdinalIgnoreCase) ||
                                                            x.Keywords.Contains(query, StringComparison.OrdinalIgnoreCase)).ToList();

                searchedProducts.ForEach(product =>
                {
                    // Each match is deserialized from its stored JSON, so results come back as
                    // full dtos rather than partial ones.
                    retValue.Add(JsonConvert.DeserializeObject<ProductDto>(product.Description));
                });

                _logger.DebugFormat("Products found {0}", searchedProducts.Count);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return retValue;
        }

        /// <summary>
        /// Private method to get product detail from the cahce
        /// </summary>
        /// <param name="id">Contains the product id</param>
        /// <returns>Returns the productDto</returns>
        private ProductDto GetProductDetailFromCache(string id)
        {
            // An unknown id or a failure returns this empty dto, not null, which differs from the
            // URL path.
            ProductDto retValue = new ProductDto();
            try
            {
                _logger.DebugFormat("Fetch product by Id: {0}", id);
                // Only the first product with an equal ProductId is used.
                Product product = CachedProduct.FirstOrDefault(x => x.ProductId == id);
                if (product != null)
                {
                    retValue = JsonConvert.DeserializeObject<ProductDto>(product.Description);
                }
                else
                {
                    _logger.DebugFormat("Product is not found with Id: {0}",id);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return retValue;
        }

        /// <summary>
        /// Internal static method to get product latest fetched datetime
        /// </summary>
        /// <returns>Returns the latest datetime</returns>
        static internal string GetServerDateTime()
        {
            string dateTime = string.Empty;
            try
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (IPersistenceManager ipm = pm.CdrPersistenceManager())
                    {
                        // Every row, soft-deleted ones included, is loaded and then ordered in
                        // memory. The newest LastUpdatedOn is formatted as yyyyMMddTHHmmss, the
                        // compact form CacheProduct puts into the delta URL.
                        IQuery productQuery = ipm.Session.CreateQuery("select pdc from Dorneno.Kcs.Products.Entities.Product pdc");
                        productQuery.SetTimeout(0);
                        Product product = productQuery.List<Product>()
                                             .OrderByDescending(x => x.LastUpdatedOn).FirstOrDefault<Product>();

                        // When the table is empty or any exception occurs, the result is the empty
                        // string.
                        if (product != null)
                            dateTime = product.LastUpdatedOn.ToString("yyyyMMddTHHmmss");
                    }
                }
            }
            catch
            {
            }

            return dateTime;
        }

        /// <summary>
        /// Internal static method to get Products from database
        /// </summary>
        /// <returns>Returns the product Db products</returns>
        static internal List<Product> GetProductsFromDatabase()
        {
            List<Product> products = new List<Product>();
            try
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (IPersistenceManager ipm = pm.CdrPersistenceManager())
                    {
                        // Only rows not marked deleted are loaded, and the timeout of 0 lifts the
                        // command time limit for a large table.
                        IQuery productQuery = ipm.Session.CreateQuery("select pdc from Dorneno.Kcs.Products.Entities.Product pdc where pdc.IsDeleted =:isDeleted");
                        productQuery.SetParameter("isDeleted", false);
                        productQuery.SetTimeout(0);
                        IList<Product> productList = productQuery.List<Product>();
                        if (productList != null && productList.Any())
                        {
                            // Rows sharing a ProductId are collapsed to the first one the query
                            // returned. The query has no ORDER BY, so which duplicate survives is
                            // not fixed.
                            products = productList.GroupBy(p => p.ProductId).Select(obj => obj.First()).ToList();
                        }
                    }
                }
            }
            catch
            {
                // The exception is rethrown unchanged. In CacheProduct it is caught by that
                // method's own handler.
                throw;
            }

            return products;
        }

        /// <summary>
        /// Method to dispose the Web Client
        /// </summary>
        public void Dispose()
        {
            // The client exists only if a request was made, so disposing a helper that never
            // fetched anything does nothing to it.
            if (this._detailsWebClient != null)
            {
                this._detailsWebClient.Dispose();
            }

            GC.SuppressFinalize(this);
        }
    }
}
