/*
 * Talks to a remote product source over HTTP and turns its XML into ProductDto objects.
 * SearchProducts fills the OpenSearch URL template with the query, reads the Atom feed and keeps
 * only entries marked as products, each returned as a partial DTO. FetchDetail takes such a DTO,
 * downloads its XML by Id, and fills in the name, the deeplink and the description documents from
 * two optional XSLT transforms. RelatedSearchProduct builds a partial DTO from the same detail
 * URL. Each request opens its own web client, adds network credentials only when both user name
 * and password are set, and widens the process-wide TLS protocols for https URLs.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Dorneno.Kcs.Products.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System.Net;
using log4net;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Core.Resources;

namespace Dorneno.Kcs.Products.RedKiwi
{
    /// <summary>
    /// Holds no state apart from the logger, so each call stands on its own and needs no set-up
    /// order; endpoints, credentials and transforms all come from HandlerSettings.
    /// </summary>
    internal class RedKiwiClient : IDisposable
    {
        private ILog _logger;

        internal RedKiwiClient()
        {
            _logger = LogManager.GetLogger(typeof(RedKiwiClient));
        }

        /// <summary>
        /// Returns an empty list, never null, when the feed has no entries or none of them is a
        /// product. Download or XML parse failures are not caught here and propagate to the caller.
        /// A null query is searched as empty text, but it is stored on the returned DTOs as null.
        /// </summary>
        internal List<ProductDto> SearchProducts(string query)
        {
            var productDtoList = new List<ProductDto>();

            using (var client = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient())
            {
                // Credentials are attached only when both values are non-empty; otherwise the
                // request goes out without network authentication.
                if (!string.IsNullOrEmpty(HandlerSettings.UserName) && !string.IsNullOrEmpty(HandlerSettings.Password))
                {
                    client.NetworkAuthentication(HandlerSettings.UserName, HandlerSettings.Password);
                }
              
                // The query is URL-encoded and substituted into the URL template.
                var r = HandlerSettings.OpenSearchUrl.Replace("%QUERY%", Uri.EscapeDataString(query ?? string.Empty));
                // The check runs on the filled-in URL and before DownloadString, so the protocol
                // setting is in place when the connection is opened.
                if (r.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                {
                    IgnoreCertification();
                }

                _logger.DebugFormat("Searching PDC through URL: {0}", r);
                string responseContent = client.DownloadString(r);

                var responseXml = new XmlDocument();
                responseXml.LoadXml(responseContent);

                // Atom elements are in a namespace, so XPath needs the atom prefix mapped to it;
                // an unprefixed path such as feed/entry would select nothing.
                var nsm = new XmlNamespaceManager(responseXml.NameTable);
                nsm.AddNamespace("atom", "http://www.w3.org/2005/Atom");
                nsm.AddNamespace("os", "http://a9.com/-/spec/opensearch/1.1/");

                // Only entries directly under a root atom:feed count; a response with any other
                // root yields an empty list plus a warning.
                var entryNodes = responseXml.SelectNodes("atom:feed/atom:entry", nsm);
                if (entryNodes != null && entryNodes.Count > 0)
                {
                    foreach (XmlNode entry in entryNodes)
                    {
                        var productDto = GetProductDto(entry, nsm);
                        // GetProductDto returns null for entries whose pageIcon is not product,
                        // and those entries are skipped.
                        if (productDto != null)
                        {
                            productDto.Query = query;
                            productDtoList.Add(productDto);
                        }
                    }
                }
                else _logger.Warn("No entries found in response");
            }

            return productDtoList;
        }

        /// <summary>
        /// Fills the given DTO in place and returns the same instance; a null input comes back as
        /// null and no request is made. Name and deeplink are overwritten, Links is reset, and
        /// Descriptions is always replaced with a new list: public descriptions from Xslt first,
        /// then internal ones from InternalXslt. Errors in download, parsing or transforms
        /// propagate to the caller.
        /// </summary>
        internal ProductDto FetchDetail(ProductDto partialDto)
        {
            if (partialDto != null)
            {
                using (var client = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient())
                {
                    if (!string.IsNullOrEmpty(HandlerSettings.UserName) && !string.IsNullOrEmpty(HandlerSettings.Password))
                    {
                        client.NetworkAuthentication(HandlerSettings.UserName, HandlerSettings.Password);
                    }

                    if (HandlerSettings.XmlUrl.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                    {
                        IgnoreCertification();
                    }

                    _logger.Debug("Sending request");
                    // The Id is substituted into %ID% as it stands, without the URL-encoding
                    // applied to the search query.
                    string productDetails = client.DownloadString(HandlerSettings.XmlUrl.Replace("%ID%", partialDto.Id));
                    _logger.Debug("Received response");

                    XmlDocument xd = new XmlDocument();
                    // Turns "&nbsp;" and "&nbsp" into a space before parsing, because the XML parser rejects
                    // that HTML entity; the cleaned text also feeds both transforms.
                    productDetails = productDetails.Replace("&nbsp;", " ").Replace("&nbsp", " ");
                    xd.LoadXml(productDetails);
                    SetProductDetails(xd, partialDto);

                    partialDto.Descriptions = new List<DescriptionDocumentDto>();
                    if (!string.IsNullOrEmpty(HandlerSettings.Xslt))
                    {
                        // Transform receives the stylesheet setting and the cleaned XML text, not
                        // the parsed xd document.
                        var xsltOutput = StringFunctions.Transform(HandlerSettings.Xslt, productDetails);
                        if (!string.IsNullOrEmpty(xsltOutput))
                        {
                            // An XML declaration is prepended and the output is parsed;
                            // //Description then collects Description elements at any depth. An
                            // empty transform result skips this whole block.
                            xsltOutput = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>" + xsltOutput;
                            XmlDocument xdoc = new XmlDocument();
                            xdoc.LoadXml(xsltOutput);

                            var descriptionNodes = xdoc.SelectNodes("//Description");
                            if (descriptionNodes != null && descriptionNodes.Count > 0)
                            {
                                foreach (XmlNode desriptionNode in descriptionNodes)
                                {
                                    string description = desriptionNode.InnerText;

                                    if (!string.IsNullOrEmpty(description))
                                    {
                                        // Body text is reworked before use: ReplaceHeadingTags is
                                        // given h2 and h5, class attributes are removed, and then
                                        // the text is HTML-decoded and wrapped in an html/body
                                        // shell. Empty descriptions are dropped.
                                        description = HtmlParser.ReplaceHeadingTags(description, "h2", "h5");
                                        description = HtmlParser.RemoveClassAttribute(description);

                                        // A Title attribute on the Description element becomes the
                                        // document title; without one, a fixed default title is
                                        // used.
                                        var descriptionDoc = new DescriptionDocumentDto()
                                        {
                                            Description = "<html><body>" + WebUtility.HtmlDecode(description) + "</body></html>",
                                            Title = desriptionNode.Attributes != null && desriptionNode.Attributes["Title"] != null ? desriptionNode.Attributes["Title"].Value : "Beschrijving"
                                        };

                                        partialDto.Descriptions.Add(descriptionDoc);
                                    }
                                }
                            }
                        }
                    }

                    // The internal pass differs from the public one: there is no heading rewrite,
                    // no HTML decoding, the default title is empty, and IsInternal is set to true.
                    if (!string.IsNullOrEmpty(HandlerSettings.InternalXslt))
                    {
                        var internalXsltOutput = StringFunctions.Transform(HandlerSettings.InternalXslt, productDetails);
                        if (!string.IsNullOrEmpty(internalXsltOutput))
                        {
                            internalXsltOutput = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>" + internalXsltOutput;
                            XmlDocument innerXDoc = new XmlDocument();
                            innerXDoc.LoadXml(internalXsltOutput);

                            var innerDescriptionNodes = innerXDoc.SelectNodes("//Description");
                            if (innerDescriptionNodes != null && innerDescriptionNodes.Count > 0)
                            {
                                foreach (XmlNode desriptionNode in innerDescriptionNodes)
                                {
                                    string description = desriptionNode.InnerText;

                                    if (!string.IsNullOrEmpty(description))
                                    {
                                        description = HtmlParser.RemoveClassAttribute(description);

                                        var descriptionDoc = new DescriptionDocumentDto()
                                        {
                                            Description = "<html><body>" + description + "</body></html>",
                                            Title = desriptionNode.Attributes != null && desriptionNode.Attributes["Title"] != null ? desriptionNode.Attributes["Title"].Value : string.Empty,
                                            IsInternal = true
                                        };

                                        partialDto.Descriptions.Add(descriptionDoc);
                                    }
                                }
                            }
                        }
                    }

                    // ObjectSource is set to the namespace of this class, the same value the
                    // search and related paths stamp on their DTOs.
                    partialDto.ObjectSource = GetType().Namespace;
                  
                }
            }

            return partialDto;
        }

        /// <summary>
        /// Returns null for a null or empty id without making any request. Otherwise it returns a
        /// partial product whose name is the title child of the root element, or empty if there is
        /// none. The raw response is parsed directly, without the &amp;nbsp; replacement that
        /// FetchDetail applies.
        /// </summary>
        internal ProductDto RelatedSearchProduct(string productId)
        {
            ProductDto productdto = null;
            if (!string.IsNullOrEmpty(productId))
            {
                using (var client = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient())
                {
                    if (!string.IsNullOrEmpty(HandlerSettings.UserName) && !string.IsNullOrEmpty(HandlerSettings.Password))
                    {
                        client.NetworkAuthentication(HandlerSettings.UserName, HandlerSettings.Password);
                    }

                    if (HandlerSettings.XmlUrl.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                    {
                        IgnoreCertification();
                    }

                    string productDetails = client.DownloadString(HandlerSettings.XmlUrl.Replace("%ID%", productId));
                    XmlDocument xd = new XmlDocument();
                    xd.LoadXml(productDetails);

                    productdto = new ProductDto()
                    {
                        Partial = true,
                        Id = productId,
                        Name = GetStringValue(xd.DocumentElement, "title"),
                        ObjectSource = GetType().Namespace,
                        RelatedEntityFqdn = EntityFqdn.Product,
                    };
                }
            }
            return productdto;
        }

        /// <summary>
        /// Paths are relative to the root element, so title means a direct child named title; a
        /// missing element gives an empty string, not null. Links is set to a new empty list.
        /// </summary>
        private void SetProductDetails(XmlDocument xd, ProductDto partialDto)
        {
            partialDto.SourceApplicationDeeplink = GetStringValue(xd.DocumentElement, "link");
            partialDto.Name = GetStringValue(xd.DocumentElement, "title");

            partialDto.Links = new List<Products.Dtos.LinkDto>();
        }

        /// <summary>
        /// Returns null for a null entry or for one whose atom:pageIcon text is not product,
        /// compared ignoring case; for example, Product is accepted and category is dropped. The
        /// caption is looked up in Resources under the namespace plus .HandlerSettingName. The
        /// deeplink is the text content of atom:link, not any of its attributes.
        /// </summary>
        private ProductDto GetProductDto(XmlNode entry, XmlNamespaceManager nsm)
        {
            ProductDto productDto = null;
            if (entry != null)
            {
                string pageIcon = GetXpathString(entry, "atom:pageIcon", nsm);
                if (!string.IsNullOrEmpty(pageIcon) && string.Compare(pageIcon, "product", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    productDto = new ProductDto();
                    productDto.Id = GetXpathString(entry, "atom:id", nsm);
                    productDto.Name = GetXpathString(entry, "atom:title", nsm);

                    productDto.ObjectSource = GetType().Namespace;
                    productDto.ObjectSourceCaption = Resources.ToString(productDto.ObjectSource + ".HandlerSettingName");

                    productDto.RelatedEntityFqdn = EntityFqdn.Product;

                    productDto.SourceApplicationDeeplink = GetXpathString(entry, "atom:link", nsm);
                    productDto.Partial = true;
                }
            }
            return productDto;
        }

        /// <summary>
        /// Runs the XPath without a namespace manager, so only non-namespaced names match. An
        /// attribute match returns the attribute value, any other node returns its combined text,
        /// and no match returns an empty string. xn must be non-null because SelectSingleNode is
        /// called on it directly.
        /// </summary>
        private static string GetStringValue(XmlNode xn, string xpath)
        {
            XmlNode selectSingleNode = xn.SelectSingleNode(xpath);
            if (selectSingleNode != null)
            {
                if (selectSingleNode.NodeType != XmlNodeType.Attribute)
                {
                    return selectSingleNode.InnerText;
                }
                else
                {
                    return selectSingleNode.Value;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns an empty string when the node, path or attribute name is null or empty, when the
        /// path matches nothing, or when the attribute is absent.
        /// </summary>
        private static string GetAttributeValue(XmlNode xn, string xpath, string attribute)
        {
            string attributeValue = string.Empty;
            if (xn != null && !string.IsNullOrEmpty(xpath) && !string.IsNullOrEmpty(attribute))
            {
                var selectSingleNode = xn.SelectSingleNode(xpath);
                if (selectSingleNode != null
                    && selectSingleNode.Attributes != null
                    && selectSingleNode.Attributes[attribute] != null)
                {
                    attributeValue = selectSingleNode.Attributes[attribute].Value;
                }
            }

            return attributeValue;
        }

        /// <summary>
        /// Returns the matched node's text, or an empty string when nothing matches; any prefix in
        /// the query must be registered in nsm.
        /// </summary>
        private static string GetXpathString(XmlNode node, string xPathQuery, XmlNamespaceManager nsm)
        {
            var selectSingleNode = node.SelectSingleNode(xPathQuery, nsm);
            if (selectSingleNode == null)
            {
                return string.Empty;
            }

            return selectSingleNode.InnerText;
        }

        /// <summary>
        /// Adds TLS 1.2 and 1.3 to the enabled protocols with a bitwise OR, so protocols already
        /// enabled stay on. The change applies to the whole process and outlasts this client, and
        /// repeated calls have no further effect.
        /// </summary>
        private void IgnoreCertification()
        {
            _logger.Debug("IgnoreCertification");
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
        }

        /// <summary>
        /// Only suppresses finalization; each web client is already disposed by its own using
        /// block.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
