/*
 * Fetches product data from an XML search service, maps it into product DTOs, and then fills in
 * single products with e-form links, descriptions and related entities from a detail XML. Request
 * URLs are built by putting the query or id in place of %QUERY% or %ID% in configured URL
 * templates. Every download goes through one BaseWebClient that is created on first use, and each
 * reply is parsed with XPath. Descriptions come from running configured XSLT stylesheets over the
 * detail XML after its namespaces are removed, and reading the Description elements they produce.
 * BaseWebClient adds a client certificate to each request when one is configured; certificates
 * fetched from the certificate API are cached in static fields for the whole process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Products.Dtos;
using log4net;

namespace Dorneno.Kcs.SupportClasses.Typo3
{
    /// <summary>
    /// Owns the web client made by the first download, which Dispose releases.
    /// </summary>
    internal class Typo3Helper : IDisposable
    {
        /// <summary>
        /// Created by whichever download method runs first and reused by every later call, so all
        /// requests use the settings passed to this helper.
        /// </summary>
        private BaseWebClient  _webClient;
        private readonly ILog  _logger;
        private HandlerSettings _handlerSettings;
        /// <summary>
        /// Copied onto every DTO and relation this helper builds; for FAQ relations, the text
        /// Product inside it is replaced by Faq.
        /// </summary>
        private string _objectSource;

        internal Typo3Helper(HandlerSettings handlerSettings,string objectSource)
        {
            _objectSource = objectSource;
            _handlerSettings = handlerSettings;
            _logger = LogManager.GetLogger(typeof(Typo3Helper));
        }

        /// <summary>
        /// Convenience overload that discards the total count and applies no record cap.
        /// </summary>
        internal List<ProductDto> SearchProductsByQuery(string query)
        {
            int totalRecords;
            return SearchProductsByQuery(query, out totalRecords);
        }
        
        /// <summary>
        /// Puts the encoded query into the OpenSearchUrl template, downloads and parses the reply,
        /// and maps each searchResult/products/product node to a partial DTO tagged with the query.
        /// A maxRecords of -1 means no cap. totalRecords counts the product nodes in the reply, not
        /// the DTOs returned: with 10 nodes and maxRecords 3, the list holds 3 DTOs and
        /// totalRecords is 10. Download and XML parse errors are not caught here and reach the
        /// caller.
        /// </summary>
        internal List<ProductDto> SearchProductsByQuery(string query, out int totalRecords,int maxRecords=-1)
        {
            var productDtoList=new List<ProductDto>();
            
            string openSearchUrl = _handlerSettings.OpenSearchUrl;
            // The query is URL encoded before it is inserted into the URL.
            openSearchUrl = openSearchUrl.Replace("%QUERY%", WebUtility.UrlEncode(query));

            if (_webClient == null)
            {
                _webClient = new BaseWebClient(_handlerSettings) { Encoding = Encoding.UTF8 };
            }
            
            // The validation callback is registered only for HTTPS URLs, and it stays registered
            // for the rest of the process.
            if (openSearchUrl.StartsWith("https", StringComparison.OrdinalIgnoreCase))
            {
              IgnoreCertification();
            }
            
            _logger.Debug("Searching PDC through URL:" + openSearchUrl);

            // Blocks until the whole reply is read; the XPath below matches only when searchResult
            // is the root element.
            var contentXml = _webClient.DownloadString(openSearchUrl);
           
            _logger.Debug("Product details XML:" + contentXml);
            
            var contentDocument = new XmlDocument();
            contentDocument.LoadXml(contentXml);
            var productNodeList = contentDocument.SelectNodes("searchResult/products/product");
            
            if (productNodeList != null)
            {
                totalRecords = productNodeList.Count;
                foreach (XmlNode node in productNodeList)
                {
                    var productDto = GetPartialProductDto(node);
                    if (productDto != null)
                    {
                        productDto.Query = query;
                        productDtoList.Add(productDto);
                    }
                    // The cap is checked after each add, so the loop stops as soon as the list
                    // reaches maxRecords.
                    if(maxRecords !=-1 && productDtoList.Count >= maxRecords)
                        break;
                }
            }
            else
            {
                // Reached only when SelectNodes returns null; the caller then gets an empty list
                // and a total of zero.
                totalRecords = 0;
                _logger.Error("startIndex node or itemsPerPage node contains invalid integer value. Cannot continue");
            }
            return productDtoList;
        }

        /// <summary>
        /// Completes a partial DTO in place and returns the same instance. It downloads the detail
        /// XML for the DTO's Id, fills links, descriptions and related entities, and clears
        /// Partial. A null argument is returned unchanged and no request is made. The Id goes into
        /// the XmlUrl template as it is, without URL encoding.
        /// </summary>
        internal ProductDto FillDetailProductDto(ProductDto productDto)
        {
            if (productDto != null)
            {
                if (_webClient == null)
                {
                    _webClient = new BaseWebClient(_handlerSettings) { Encoding = Encoding.UTF8 };
                }
                
                if (_handlerSettings.XmlUrl.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                {
                    IgnoreCertification();
                }

                var xmlUrl = _handlerSettings.XmlUrl.Replace("%ID%", productDto.Id);
                var xmlResult = _webClient.DownloadString(xmlUrl);

                // The euro sign is replaced with its numeric character reference before parsing,
                // and XML reads that reference back as the same character; the replaced text is
                // also what GetDescriptions receives.
                xmlResult = xmlResult.Replace("€", "&#8364;");
                
                var resultDoc = new XmlDocument();
                resultDoc.LoadXml(xmlResult);

                _logger.Debug("Xml Details:" + xmlResult);
                
                productDto.Links = GetEformLink(resultDoc);
                // Descriptions are built from the raw string rather than from resultDoc, because
                // the namespaces are stripped as text before the stylesheets run.
                productDto.Descriptions = GetDescriptions(xmlResult, productDto.Query);
                productDto.RelatedEntityList = GetRelatedEntityList(resultDoc);
                productDto.Partial = false;

                productDto.ObjectSource = _objectSource;

                ProductUtility.OverridePrefillEFormUrlFromCache(productDto);

            }
            return productDto;
        }

        /// <summary>
        /// Fetches one product by id from the detail XmlUrl and returns a partial DTO with only Id,
        /// Name, source and related type set. Returns null when the id is null or empty, or when
        /// the reply is empty.
        /// </summary>
        internal ProductDto RelatedSearchProduct(string productId)
        {
           
            ProductDto productDto = null;
            if (!string.IsNullOrEmpty(productId))
            {
                if (_webClient == null)
                {
                    _webClient = new BaseWebClient(_handlerSettings) { Encoding = Encoding.UTF8 };
                }
                if (_handlerSettings.XmlUrl.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                {
                    IgnoreCertification();
                }
                _logger.Debug($"Xml Url:{_handlerSettings.XmlUrl}, Id:{productId}");
                
                var xmlUrl = _handlerSettings.XmlUrl.Replace("%ID%", productId);
                
                var xmlResult = _webClient.DownloadString(xmlUrl);
                if (!string.IsNullOrEmpty(xmlResult))
                {
                    _logger.Debug($"Xml Details:{xmlResult}");

                    var resultDoc = new XmlDocument();
                    resultDoc.LoadXml(xmlResult);

                    var entryList = resultDoc.SelectNodes("searchResult/products/product");

                    // Accepts two reply shapes: the first product inside a search result wrapper,
                    // or, when there is none, the document root itself, from which id and name are
                    // read directly.
                    var entryNode = entryList != null && entryList.Count > 0 ? entryList[0] : resultDoc.DocumentElement;

                    productDto = new ProductDto()
                    {
                        Partial = true,
                        Id = GetXpathString(entryNode, "id"),
                        Name = GetXpathString(entryNode, "name"),
                        ObjectSource = _objectSource
                    };

                    // The caption is looked up as a resource key made from the source; for
                    // example, a source Src gives the key Src.HandlerSettingName.
                    productDto.ObjectSourceCaption = Resources.ToString(productDto.ObjectSource + ".HandlerSettingName");
                    productDto.RelatedEntityFqdn = EntityFqdn.Product;

                }
            }

            return productDto;
        }
        
        /// <summary>
        /// Builds a partial DTO from one product node by reading its id, name and link children as
        /// text; a missing child gives an empty string, not null. Returns null only for a null
        /// node.
        /// </summary>
        private ProductDto GetPartialProductDto(XmlNode entry)
        {
            ProductDto productDto = null;
            if (entry != null)
            {
             
                productDto = new ProductDto()
                {
                    Partial = true,
                    Id = GetXpathString(entry, "id"),
                    Name = GetXpathString(entry, "name"),
                    ObjectSource = _objectSource
                };

                productDto.ObjectSourceCaption = Resources.ToString(productDto.ObjectSource + ".HandlerSettingName");
                productDto.SourceApplicationDeeplink= GetXpathString(entry, "link");
                productDto.RelatedEntityFqdn = EntityFqdn.Product;

            }

            return productDto;
        }

        /// <summary>
        /// Collects relations for related products and FAQs from a detail document. The XPaths are
        /// relative to the node passed in, so for an XmlDocument they match only when the root
        /// element is product. Any exception is logged and not rethrown, and the relations gathered
        /// before it are still returned.
        /// </summary>
        private List<EntityRelationDto> GetRelatedEntityList(XmlNode contentNode)
        {
             var relatedEntities = new List<EntityRelationDto>();
            try
            {
                _logger.Debug("Getting related entity details [product/relatedProducts/product]");

                var pdcRelatedProductList = contentNode.SelectNodes("product/relatedProducts/product");
                
                if (pdcRelatedProductList!=null && pdcRelatedProductList.Count > 0)
                {
                    _logger.Debug("Found total PDC related entity list:" + pdcRelatedProductList.Count);
                    foreach (XmlNode entryNode in pdcRelatedProductList)
                    {
                        var productRelationDto = new EntityRelationDto
                        {
                            EntityType = EntityFqdn.Product,
                            EntitySource = _objectSource, 
                            EntityId = GetXpathString(entryNode, "id")
                        };

                        relatedEntities.Add(productRelationDto);
                    }
                }

                _logger.Debug("Getting related entity details [product/frequentlyAskedQuestions/frequentlyAskedQuestion]");

                pdcRelatedProductList = contentNode.SelectNodes("product/frequentlyAskedQuestions/frequentlyAskedQuestion");
                
                if (pdcRelatedProductList != null && pdcRelatedProductList.Count > 0)
                {
                    _logger.Debug("Found total FAQ related entity list:" + pdcRelatedProductList.Count);
                    foreach (XmlNode entryNode in pdcRelatedProductList)
                    {
                        var relatedEntity = new EntityRelationDto
                        {
                            EntityType = EntityFqdn.QuestionAnswer
                        };

                        // Every occurrence of Product in the source is replaced, so PdcProduct
                        // becomes PdcFaq; a null source leaves EntitySource unset.
                        var objectSource = _objectSource;
                        if (objectSource != null) relatedEntity.EntitySource = objectSource.Replace("Product", "Faq");
                        relatedEntity.EntityId = GetXpathString(entryNode, "id");
                       
                        relatedEntities.Add(relatedEntity);
                    }
                }

                _logger.Debug("Parsed total related entity list:" + relatedEntities.Count);
            }
            catch (Exception exc)
            {
                _logger.Error(exc);
            }

            return relatedEntities;
        }

        /// <summary>
        /// Strips namespace declarations, gathers descriptions from the external stylesheet and
        /// then from the internal one, and sorts the combined list with
        /// DescriptionDocumentComparer. Empty input returns an empty list and runs neither
        /// stylesheet.
        /// </summary>
        private List<DescriptionDocumentDto> GetDescriptions(string xmlResult,string query)
        {
            var descriptionDocumentList = new List<DescriptionDocumentDto>();
            if (!string.IsNullOrEmpty(xmlResult))
            {
                xmlResult = RemoveNamespaces(xmlResult);
                var externalDescriptionList = GetExternalDescriptionList(xmlResult, query);
                if (externalDescriptionList.Count > 0)
                {
                    descriptionDocumentList.AddRange(externalDescriptionList);
                }
                externalDescriptionList = GetInternalDescriptionList(xmlResult, query);
                if (externalDescriptionList.Count > 0)
                {
                    descriptionDocumentList.AddRange(externalDescriptionList);
                }
            }
            if (descriptionDocumentList.Count > 0)
            {
                descriptionDocumentList.Sort(new DescriptionDocumentComparer());
            }
            return descriptionDocumentList;
        }

        /// <summary>
        /// Runs the Xslt setting over the detail XML and turns each Description element in the
        /// output into a DTO; nothing runs when the setting is empty. An element is skipped when
        /// its text is blank after HTML tags are removed, so content made only of tags or
        /// whitespace gives no entry.
        /// </summary>
        private List<DescriptionDocumentDto> GetExternalDescriptionList(string entryXml, string query)
        {
            var externalDescriptionList = new List<DescriptionDocumentDto>();
            if (!string.IsNullOrEmpty(_handlerSettings.Xslt))
            {
               var result= StringFunctions.Transform(_handlerSettings.Xslt, entryXml);
               _logger.Debug("External description result:" + result);

               if (!string.IsNullOrEmpty(result))
               {
                   // The transform output gets an XML declaration before parsing. It must have a
                   // single root element, or LoadXml throws, and that exception is not caught
                   // here.
                   result = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>" + result;
                   var doc = new XmlDocument();
                   doc.LoadXml(result);
                   var list = doc.SelectNodes("//Description");
                   if (list != null && list.Count > 0)
                   {
                       foreach (XmlNode node in list)
                       {
                           if (!string.IsNullOrEmpty(HtmlRemoval.RemoveTags(node.InnerText).Trim()))
                           {
                               var descriptionDoc = GetDescriptionDocument(node, query);
                               externalDescriptionList.Add(descriptionDoc);
                           }
                       }
                   }
               }
            }
            return externalDescriptionList;
        }
        
        /// <summary>
        /// Works like the external list, but uses InternalXslt, marks every entry IsInternal, and
        /// skips only elements whose text is empty, so whitespace-only text still gives an entry.
        /// Elements whose Merge attribute equals True in any letter case are set aside.
        /// ProductUtility combines them into one document, which is added after the other entries
        /// when it is not null.
        /// </summary>
        private List<DescriptionDocumentDto> GetInternalDescriptionList(string entryXml, string query)
        {
            var internalList = new List<DescriptionDocumentDto>();
            if (!string.IsNullOrEmpty(_handlerSettings.InternalXslt))
            {
                var result = StringFunctions.Transform(_handlerSettings.InternalXslt, entryXml);
                _logger.Debug("Internal description result:" + result);
                var mergeList = new List<DescriptionDocumentDto>();
                if (!string.IsNullOrEmpty(result))
                {
                    result = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>" + result;
                    var doc = new XmlDocument();
                    doc.LoadXml(result);
                    var list = doc.SelectNodes("//Description");
                    if (list != null && list.Count > 0)
                    {
                        foreach (XmlNode node in list)
                        {
                            if (!string.IsNullOrEmpty(node.InnerText))
                            {
                                var descriptionDoc = GetDescriptionDocument(node, query);
                                descriptionDoc.IsInternal = true;
                                if (node.Attributes != null && node.Attributes["Merge"] != null && string.Compare(node.Attributes["Merge"].Value,"True",StringComparison.OrdinalIgnoreCase)==0)
                                {
                                    mergeList.Add(descriptionDoc);
                                }
                                else
                                {
                                    internalList.Add(descriptionDoc);
                                }
                            }
                        }
                    }
                    if (mergeList.Count>0)
                    {
                        var mergeDescriptionDocument = ProductUtility.MergeInternalDescriptionDocumentList(mergeList,query);
                        if (mergeDescriptionDocument != null)
                        {
                            internalList.Add(mergeDescriptionDocument);
                        }
                    }
                }
            }
            return internalList;
        }

        /// <summary>
        /// Wraps the element's text in an html and body shell, removes excluded class attributes,
        /// and resolves relative links against BaseUrl. Title and DisplayOrder are copied from
        /// attributes when present. A DisplayOrder that is not an integer makes Convert.ToInt32
        /// throw, and nothing on this path catches it.
        /// </summary>
        private DescriptionDocumentDto GetDescriptionDocument(XmlNode descriptionNode, string query)
        {
            var descriptionDoc = new DescriptionDocumentDto();
            var htmlData = "<html><body>" + descriptionNode.InnerText + "</body></html>";
            descriptionDoc.Description = ParseHtml(htmlData);
            descriptionDoc.Description = HtmlParser.ConvertRelativeToAboluteLinks(descriptionDoc.Description,
                _handlerSettings.BaseUrl);
            if (descriptionNode.Attributes != null && descriptionNode.Attributes.Count > 0)
            {
                if (descriptionNode.Attributes["Title"] != null)
                {
                    descriptionDoc.Title = descriptionNode.Attributes["Title"].Value;
                }
                if (descriptionNode.Attributes["DisplayOrder"] != null &&
                    !string.IsNullOrEmpty(descriptionNode.Attributes["DisplayOrder"].Value))
                {
                    descriptionDoc.DisplayOrder = Convert.ToInt32(descriptionNode.Attributes["DisplayOrder"].Value);
                }
            }

            return descriptionDoc;
        }

       
        /// <summary>
        /// Removes each class attribute whose whole value equals one of the comma-separated names
        /// in ExcludeThirdPartyHtmlClass. Names are not trimmed and are used as regex patterns.
        /// With a,b both class="a" and class="b" are removed, while class="a b" is left as it is.
        /// </summary>
        private string ParseHtml(string description)
        {
            var htmlClassesToExclude = _handlerSettings.ExcludeThirdPartyHtmlClass;
            if (!string.IsNullOrEmpty(htmlClassesToExclude))
            {
                var htmlClassList = htmlClassesToExclude.Split(',');
                foreach (string className in htmlClassList)
                {
                    description = Regex.Replace(description, "class=\"" + className + "\"", "");
                }
            }
            return description;
        }

        /// <summary>
        /// Returns the inner text of the first node the XPath selects, or an empty string when
        /// nothing matches. A null node or an invalid expression throws inside the try, is logged,
        /// and also gives an empty string, so callers never receive null.
        /// </summary>
        private string GetXpathString(XmlNode node, string xPathQuery)
        {
            var nodeValue = "";
            try
            {
                var xNode = node.SelectSingleNode(xPathQuery);
                if (xNode != null)
                {
                    nodeValue = xNode.InnerText;
                }
            }
            catch (Exception exc)
            {
                _logger.Error(exc);
            }

            return nodeValue;
           
        }

        /// <summary>
        /// Reads the e-form value from the document root with the configured EformXpathQuery and
        /// wraps it in a one-element list named from the Eform resource. Returns null, not an empty
        /// list, when the value is empty or an error occurs.
        /// </summary>
        private List<LinkDto> GetEformLink(XmlDocument xmlDocument)
        {
            List<LinkDto> linkList = null;
            try
            {
                var eformXPath = GetXpathString(xmlDocument.DocumentElement,_handlerSettings.EformXpathQuery);
                if (!string.IsNullOrEmpty(eformXPath))
                {
                    _logger.Debug("Found correct e-form url:" + eformXPath);
                    linkList = new List<LinkDto>
                    {
                        new LinkDto()
                    };
                    linkList[0].UriText =  ConvertRelativeToAboluteLink(eformXPath, _handlerSettings.BaseUrl);
                    linkList[0].Name = Resources.ToString("Eform");
                  
                }
            }
            catch (Exception exc)
            {
                _logger.Error(exc);
            }
            return linkList;
           
           
        }

        /// <summary>
        /// Finds href attributes in the text and resolves each against baseUrl; the result becomes
        /// the absolute URI of the last href that resolves, without the text around it. For
        /// example, href="forms/a" against a base ending in /site/ gives that base followed by
        /// forms/a. Text without an href is returned unchanged, and so is any input when either
        /// argument is empty. An invalid baseUrl makes the Uri constructor throw; the error is
        /// logged and the input is returned.
        /// </summary>
        private string ConvertRelativeToAboluteLink(string inputeText, string baseUrl)
        {
            var result = inputeText;

            try
            {
                if (!string.IsNullOrEmpty(baseUrl) && !string.IsNullOrEmpty(inputeText))
                {
                    var uriBase = new Uri(baseUrl);

                    var matchCollection = Regex.Matches(inputeText, "href=\\\"(.*?)\\\"", RegexOptions.Singleline | RegexOptions.IgnoreCase);

                    if (matchCollection.Count > 0)
                    {
                        foreach (Match match in matchCollection)
                        {
                            if (match.Groups.Count > 1)
                            {
                                var matchData = match.Groups[1].Value;
                                if (Uri.TryCreate(uriBase, matchData, out var uriResult))
                                {
                                    result = uriResult.AbsoluteUri;
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception exc)
            {
                _logger.Error(exc);
            }

            return result;
        }
        
        
        /// <summary>
        /// Each match is removed by plain text replacement, so any other copy of the same
        /// declaration text in the document is removed as well.
        /// </summary>
        private string RemoveNamespaces(string entryXml)
        {
             // Strips every default or prefixed xmlns declaration so the stylesheets
             // can match unqualified element names. For example, ` xmlns="x"`, ` xmlns:a="y"`
             // and ` xmlns:ab="z"` are removed.
             return Regex.Matches(entryXml, "\\s+xmlns\\s*(:\\w+)?\\s*=\\s*\\\"(?<url>[^\\\"]*)\\\"")
                 .Cast<Match>().Aggregate(entryXml, (current, m) => current.Replace(m.ToString(), ""));
        }

        /// <summary>
        /// Adds TLS 1.2 and 1.3 to the process-wide protocol flags and keeps those already enabled.
        /// It also registers ValidateServerCertificate as a process-wide callback, so both changes
        /// apply to every request in the application domain, not only to this helper's.
        /// </summary>
        private void IgnoreCertification()
        {
            _logger.Debug( "IgnoreCertification");
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
            // The named callback is removed before it is added, so repeated calls keep one copy.
            ServicePointManager.ServerCertificateValidationCallback -= ValidateServerCertificate;
            ServicePointManager.ServerCertificateValidationCallback += ValidateServerCertificate;
        }

        /// <summary>
        /// Accepts a server certificate only when no SSL policy errors are reported, so a name
        /// mismatch, an untrusted chain or a missing certificate all lead to rejection.
        /// </summary>
        internal static bool ValidateServerCertificate(object se, X509Certificate cert, X509Chain chain, SslPolicyErrors sslerror)
        {
            return sslerror == SslPolicyErrors.None;
        }
        
        /// <summary>
        /// Releases the web client when one was created.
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
    /// WebClient whose requests carry a client certificate when the ClientCertificate setting is
    /// set. Certificate bytes and the password fetched from the certificate API are held in static
    /// fields, so every instance in the process shares them.
    /// </summary>
    public class BaseWebClient : WebClient
    {
        /// <summary>
        /// Logs under the helper's type, so its entries appear together with the helper's.
        /// </summary>
        private readonly ILog _logger = LogManager.GetLogger(typeof(Typo3Helper));
        private HandlerSettings _handlerSettings;
        
        //Caching purpose
        private static byte[] cachedCertificate;
        /// <summary>
        /// Set only from the certificate API and never cleared, so once set it is also used for
        /// certificates read from files.
        /// </summary>
        private static string cachedCertificatePassword;

        public BaseWebClient(HandlerSettings _settings)
        {
            _handlerSettings = _settings;
        }
        /// <summary>
        /// Runs for each request WebClient makes. The cast expects an HTTP or HTTPS address; any
        /// other scheme fails with InvalidCastException. A new X509Certificate2 is built for every
        /// request, and only the bytes fetched from the repository come from the cache.
        /// </summary>
        protected override WebRequest GetWebRequest(Uri address)
        {
            var request = (HttpWebRequest)base.GetWebRequest(address);
            if (!string.IsNullOrEmpty(_handlerSettings.ClientCertificate))
            {
                var certificateByteData = GetCertificate();
                // A certificate that can't be loaded fails the request with an error that names
                // the setting, rather than with the constructor's null argument error.
                if (certificateByteData == null)
                {
                    throw new InvalidOperationException("Client certificate could not be loaded: " + _handlerSettings.ClientCertificate);
                }
                X509Certificate2 certificate;
                if (cachedCertificatePassword != null)
                {
                    certificate = new X509Certificate2(certificateByteData, cachedCertificatePassword);
                }
                else
                {
                    certificate = new X509Certificate2(certificateByteData);
                }
                request.ClientCertificates.Add(certificate);
            }

            return request;
        }

        /// <summary>
        /// Has the same process-wide effect as the helper's method and registers the same static
        /// callback, so calling either one leaves a single registration.
        /// </summary>
        public void IgnoreCertification()
        {
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
            ServicePointManager.ServerCertificateValidationCallback -= Typo3Helper.ValidateServerCertificate;
            ServicePointManager.ServerCertificateValidationCallback += Typo3Helper.ValidateServerCertificate;
        }

        /// <summary>
        /// A setting that starts with repo:/ or repos:/ in any letter case is read from the
        /// certificate API, using the segment after the first slash. So repos:/client gives the
        /// name client, and repos:/a/b gives only a. Any other value is treated as a file path. A
        /// missing file returns null.
        /// </summary>
        private byte[] GetCertificate()
        {
            _logger.Debug("[Start] GetCertificate");
            byte[] rawData = null;
            if (!string.IsNullOrEmpty(_handlerSettings.ClientCertificate))
            {
                _logger.Debug("Certificate path is not empty, "+ _handlerSettings.ClientCertificate);
                if (_handlerSettings.ClientCertificate.ToLowerInvariant().StartsWith("repos:/")
                    || _handlerSettings.ClientCertificate.ToLowerInvariant().StartsWith("repo:/"))
                {
                    var splitData = _handlerSettings.ClientCertificate.Split('/');
                    if (splitData != null && splitData.Length > 1)
                    {
                        rawData = GetCertificateFromRepository(splitData[1]);
                    }
                }
                else
                {
                    if (System.IO.File.Exists(_handlerSettings.ClientCertificate))
                    {
                        rawData = System.IO.File.ReadAllBytes(_handlerSettings.ClientCertificate);
                    }
                }
            }
            else
            {
                _logger.Error("Certificate path is empty");
            }

            _logger.Debug("[End] GetCertificate");
            return rawData;
        }

        /// <summary>
        /// Returns the cached bytes when there are any, whatever name is asked for, so the first
        /// certificate fetched serves every later call in the process. Otherwise it decodes the
        /// base64 client secret, which throws on invalid input. It then creates a client for the
        /// configured or default API URL and blocks on each step in turn: look up the certificate
        /// by name, export the PFX by thumbprint, and read its password.
        /// </summary>
        private byte[] GetCertificateFromRepository(string certificateName)
        {
            _logger.Debug("[Start] GetCertificateFromRepository");
            byte[] rawData = null;
            if (cachedCertificate != null)
            {
                _logger.Debug("Certicate found in a cache, not required to call certificate api");
                rawData = cachedCertificate;
            }
            else
            {
                var certificateApiClientId = _handlerSettings.CertificateApiClientId;
                var certificateApiClientSecret = Convert.FromBase64String(_handlerSettings.CertificateApiClientSecret);
                var baseUrl = _handlerSettings.CertificateApiClientUrl;
                if (string.IsNullOrWhiteSpace(baseUrl)) baseUrl = "https://certificates-api.example";


                var certClient = new Dorneno.Certificates.Client.CertificateClientFactory().ForApplication(baseUrl, certificateApiClientId, certificateApiClientSecret);
                if (certClient != null)
                {
                    _logger.Debug("Fetching certificate with name: "+ certificateName);

                    // GetAwaiter().GetResult() blocks the current thread and rethrows a failure as
                    // its original exception, not as an AggregateException.
                    var certDetail = certClient.Certificates.GetAsync(certificateName).GetAwaiter().GetResult();
                    if (certDetail != null)
                    {
                        _logger.Debug("Certificate found under store");

                        using (var stream = new System.IO.MemoryStream())
                        {
                            certClient.Certificates.ExportPfxAsync(certDetail.Thumbprint, stream).GetAwaiter().GetResult();
                            var passwordDetail = certClient.Certificates.GetPasswordAsync(certDetail.Thumbprint).GetAwaiter().GetResult();
                            if (passwordDetail != null)
                            {
                                // The password is cached before the bytes; when the API returns no
                                // password detail, the cached value stays as it was.
                                cachedCertificatePassword = passwordDetail.Password;
                            }

                            // ToArray returns a copy of the exported bytes, which are cached for
                            // later calls.
                            rawData = stream.ToArray();
                            if (rawData != null)
                            {
                                cachedCertificate = rawData;
                                _logger.Debug("Certificate set");
                            }
                            else
                            {
                                _logger.Debug("Certificate not set");
                            }
                        }
                    }
                    else
                    {
                        _logger.Debug("Certificate not found under store");
                    }
                }
                else
                {
                    _logger.Error("Certificate client object is null");
                }
            }
            _logger.Debug("[End] GetCertificateFromRepository");
            return rawData;
        }
    }
}
