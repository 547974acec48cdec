namespace Dorneno.Kcs.Products.SimSearch1
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Xml;
    using System.Collections.Generic;
    using Dtos;
    using log4net;
    using Core.Dtos;
    using Core.Entities;
    using Core.Exceptions;
    using Core.Global;
    using Core.Repository;
    using Core.Resources;
    using NHibernate;
    

    /// <summary>
    /// Responsible for providing helper methods for the products project
    /// </summary> 
    public static class ProductUtility
    {
        /// <summary>
        /// log4net ILog object
        /// </summary>
        private static readonly ILog logger;

        /// <summary>
        /// List of prefill eform url
        /// </summary>
        public static List<EFormDto> PrefillEFormDtoList = null;

        /// <summary>
        /// Initializes static members of the <see cref="ProductUtility"/> class.
        /// </summary>
        static ProductUtility()
        {
            logger = LogManager.GetLogger(typeof(ProductUtility));
        }

        /// <summary>
        /// Merges the internal description document list values, called by both IDView and Product Search
        /// </summary>
        /// <param name="descriptionDocumentList">Description Document list</param>
        /// <param name="query">The query.</param>
        /// <returns>The merged values</returns>
        public static DescriptionDocumentDto MergeInternalDescriptionDocumentList(List<DescriptionDocumentDto> descriptionDocumentList, string query)
        {
            // Stays null when no item has a description.
            DescriptionDocumentDto descriptionDocumentDto = null;

            StringBuilder completeMergeHtml = new StringBuilder();
            completeMergeHtml.Append("<html><body>");
            foreach (var item in descriptionDocumentList)
            {
                if (!string.IsNullOrEmpty(item.Description))
                {
                    StringBuilder cleanedOriginalHtml = new StringBuilder();
                    cleanedOriginalHtml.Append("<br/>");
                    cleanedOriginalHtml.Append("<br/>");
                    // Throws on a null Title when the item has a description.
                    cleanedOriginalHtml.Append("<font size=\"3\"> <b><u>" + item.Title.ToUpper() + "</u></b></font>");
                    cleanedOriginalHtml.Append("<br/>");
                    cleanedOriginalHtml.Append(item.Description.ToString());
                    cleanedOriginalHtml.Append("<br/>");
                    completeMergeHtml.Append(cleanedOriginalHtml);
                }
            }
            completeMergeHtml.Append("</body></html>");

            // The wrapper is always there, so only more than the wrapper makes a memo.
            if (completeMergeHtml.Length > "<html><body></body></html>".Length)
            {
                descriptionDocumentDto = new DescriptionDocumentDto();
                descriptionDocumentDto.Title = Resources.ToString("InternMemo");
                descriptionDocumentDto.IsInternal = true;
                descriptionDocumentDto.Description = completeMergeHtml.ToString();
                // The memo takes the display order of the first document in the list, not the
                // lowest one.
                if (descriptionDocumentList != null && descriptionDocumentList.Count > 0)
                {
                    descriptionDocumentDto.DisplayOrder = descriptionDocumentList[0].DisplayOrder;
                }
            }

            return descriptionDocumentDto;
        }

        /// <summary>
        /// Replaces the relative image source path with absolute.
        /// </summary>
        /// <param name="originalHtml">The original HTML.</param>
        /// <param name="baseUrl">The base URL.</param>
        /// <returns></returns>
        public static string ConvertRelativeToAboluteImageSource(string originalHtml, string baseUrl)
        {
            string completeAbsoluteHtml = originalHtml;
            if(!string.IsNullOrEmpty(completeAbsoluteHtml))
            {
                // Normalizes to exactly one trailing slash so the joined path has a single
                // separator.
                baseUrl = baseUrl.TrimEnd('/') + "/";
                completeAbsoluteHtml = Regex.Replace(originalHtml, "<(.*?)(src)=\"(?!http)(.*?)\"(.*?)>", "<$1$2=\"" + baseUrl + "$3\"$4>", RegexOptions.IgnoreCase | RegexOptions.Multiline);
                // Collapses a doubled slash left when the original src itself started with "/".
                completeAbsoluteHtml = completeAbsoluteHtml.Replace(baseUrl + "/", baseUrl);
            }

            return completeAbsoluteHtml;
        }

        /// <summary>
        /// Overrides the EForm url of a product by value from cache
        /// </summary>
        /// <param name="baseDto">An BaseDto</param>
        public static void OverridePrefillEFormUrlFromCache(BaseDto baseDto)
        {
            ProductDto productDto = baseDto as ProductDto;
            if (productDto == null)
            {
                return;
            }

            // Looked up by product id and source; when no match exists the configured default form
            // URL is used.
            string uriText = GetPrefillEFormUrl(productDto.Id, productDto.ObjectSource);

            if (string.IsNullOrEmpty(uriText))
            {
                return;
            }

            LinkDto linkDto = new LinkDto
                                  {
                                      UriText = uriText,
                                      Name = Resources.ToString("Eform")
                                  };

            if (productDto.Links == null)
            {
                productDto.Links = new List<LinkDto>();
            }

            // The form link always occupies the first position, replacing whatever link was there.
            if (productDto.Links.Count == 0)
            {
                productDto.Links.Add(linkDto);
            }
            else
            {
                productDto.Links[0] = linkDto;
            }
        }

        /// <summary>
        /// Gets the pre fill e form URL.
        /// </summary>
        /// <param name="productId">The product id.</param>
        /// <param name="productSource">The product source.</param>
        /// <returns></returns>
        private static string GetPrefillEFormUrl(string productId, string productSource)
        {
            string eformUrl = string.Empty;
            try
            {
                // The cache is loaded once, and loaded again only if the previous load found no
                // forms.
                if (PrefillEFormDtoList == null)
                {
                    CacheProductEforms();
                }

                if (PrefillEFormDtoList != null && PrefillEFormDtoList.Count > 0 && !string.IsNullOrEmpty(productId) && !string.IsNullOrEmpty(productSource))
                {

                    EFormDto eformFound = PrefillEFormDtoList.Find(
                           delegate (EFormDto prod)
                           {
                               // Both source and id are matched ignoring case.
                               return string.Compare(prod.ObjectSource, productSource, StringComparison.OrdinalIgnoreCase) == 0
                                   && string.Compare(prod.ObjectId, productId, StringComparison.OrdinalIgnoreCase) == 0;
                           }
                        );

                    if (eformFound != null)
                    {
                        eformUrl = eformFound.Url;
                    }

                }

                if (string.IsNullOrEmpty(eformUrl))
                {
                    // Also the result for a missing id or source, so most products end up with the
                    // default URL.
                    eformUrl = Configuration.ConfigurationSettings.GetHandlerSettingByKey("Dorneno.Kcs.Prefill.VelviVia", "DEFAULTEFORMURL");
                }
            }

            catch (Exception ex)
            {
                logger.Error(ex);
            }

            return eformUrl;
        }
        /// <summary>
        /// Caches the product eforms.
        /// </summary>
        private static void CacheProductEforms()
        {
            using (PersistenceManager pm = new PersistenceManager())
            {
                using (Core.Interfaces.Repository.IPersistenceManager cdrPm = pm.CdrPersistenceManager())
                {
                    IQuery query = cdrPm.Session.CreateQuery("select e from Dorneno.Kcs.Core.Entities.EForm e where e.Level =:Level");
                    query.SetParameter<EFormLevel>("Level", Core.Dtos.EFormLevel.Product);
                    // -1 passes no command timeout to the query.
                    query.SetTimeout(-1);

                    IList<EForm> eformData = query.List<EForm>();

                    if (eformData != null && eformData.Count > 0)
                    {
                        // Left null when no product-level forms exist, so the next lookup queries
                        // the database again.
                        PrefillEFormDtoList = EForm.ToDto(eformData);
                    }
                }
            }
        }

        /// <summary>
        /// Convert relative to abolute HTTP link in inputeText
        /// </summary>
        /// <param name="inputeText">The inpute text.</param>
        /// <param name="baseUrl">The base URL.</param>
        /// <returns></returns>
        public static string ConvertRelativeToAboluteLink(string inputeText, string baseUrl)
        {
            string html = inputeText;
            try
            {
                if (!string.IsNullOrEmpty(baseUrl) && !string.IsNullOrEmpty(inputeText))
                {
                    Uri uri = new Uri(baseUrl);
                    string pattern = @"href=\""(.*?)\""";

                    MatchCollection matches = Regex.Matches(inputeText, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    if (matches != null && matches.Count > 0)
                    {
                        foreach (Match match in matches)
                        {
                            if (match.Groups != null && match.Groups.Count > 1)
                            {
                                string originalString = match.Groups[1].Value;
                                Uri uri1;
                                // Each href is resolved against baseUrl; relative and absolute
                                // values both succeed.
                                if (Uri.TryCreate(uri, originalString, out uri1))
                                {
                                    // Returns the last resolved href as an absolute URI, not the
                                    // rewritten text; input with no href comes back unchanged.
                                    html = uri1.AbsoluteUri;
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            return html;
        }

        /// <summary>
        /// Removes the namespaces.
        /// </summary>
        /// <param name="entryXml">The entry XML.</param>
        public static string RemoveNamespaces(string entryXml)
        {
            // Matches default and prefixed xmlns declarations together with their
            // leading whitespace.
            string regex = @"\s+xmlns\s*(:\w+)?\s*=\s*\""(?<url>[^\""]*)\""";

            MatchCollection matches = Regex.Matches(entryXml, regex);
            foreach (Match match in matches)
            {
                entryXml = entryXml.Replace(match.ToString(), "");
            }
            return entryXml;
        }

        /// <summary>
        /// Gets the xml date value for the Xpath
        /// </summary>
        /// <param name="xn">The XML node.</param>
        /// <param name="xpath">The xpath.</param>
        /// <returns>Date time Value</returns>
        public static DateTime GetDateValue(XmlNode xn, string xpath)
        {
            string dateString = GetStringValue(xn, xpath);

            // A missing node or empty text gives DateTime.MinValue instead of a parse error.
            return dateString.Length == 0 ? DateTime.MinValue : XmlConvert.ToDateTime(dateString, XmlDateTimeSerializationMode.Local);
        }

        /// <summary>
        /// Gets the string value.
        /// </summary>
        /// <param name="xn">The XML node.</param>
        /// <param name="xpath">The xpath.</param>
        /// <returns>String Value</returns>
        public static string GetStringValue(XmlNode xn, string xpath)
        {
            XmlNode node = xn.SelectSingleNode(xpath);
            if (node != null)
            {
                // Attributes give their Value; elements give the combined text of all descendants.
                return node.NodeType != XmlNodeType.Attribute ? node.InnerText : node.Value;
            }

            return string.Empty;
        }

        /// <summary>
        /// Gets the Xpath node string value.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="xPathQuery">The x path query.</param>
        /// <param name="nsm">The NSM.</param>
        /// <returns>xpath string</returns>
        public static string GetXpathString(XmlNode node, string xPathQuery, XmlNamespaceManager nsm)
        {
            string strValue = "";
            try
            {
                XmlNode xNode = node.SelectSingleNode(xPathQuery, nsm);
                if (xNode != null)
                {
                    strValue = xNode.InnerText;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            return strValue;
        }

        /// <summary>
        /// Gets the Xpath node all strings value.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="xPathQuery">The x path query.</param>
        /// <param name="nsm">The NSM.</param>
        /// <returns>xpath string</returns>
        public static string GetXpathStrings(XmlNode node, string xPathQuery, XmlNamespaceManager nsm)
        {
            string strValue = "";
            try
            {
                XmlNodeList xNodes = node.SelectNodes(xPathQuery, nsm);

                if (xNodes != null && xNodes.Count > 0)
                    foreach (XmlNode xNode in xNodes)
                    {
                        // Node texts are joined with no separator.
                        strValue += xNode.InnerText;
                    }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            return strValue;
        }

        /// <summary>
        /// Sets score for product list.
        /// </summary>
        /// <param name="productDtoList">The product dto list.</param>
        /// <param name="searchTerm">search term</param>
        public static void SetScore(List<ProductDto> productDtoList, string searchTerm)
        {
            if (productDtoList != null && productDtoList.Count > 0)
            {
                foreach (ProductDto sp in productDtoList)
                {
                    // Keywords are split on single spaces; the empty entries from repeated spaces
                    // are skipped below.
                    string[] searchtermList = searchTerm.Split(' ');
                    if (sp != null && !string.IsNullOrEmpty(sp.Name) && searchtermList.Length > 0)
                    {
                        bool calculateScore = true;
                        foreach (var keyword in searchtermList)
                        {
                            // Example: "red car" scores 100 against the name "Red Sports Car"
                            // because each keyword occurs somewhere in it, ignoring case.
                            if (!string.IsNullOrEmpty(keyword) && !sp.Name.ToUpperInvariant().Contains(keyword.ToUpperInvariant()))
                            {
                                calculateScore = false;
                                break;
                            }
                        }
                        // Products that are null or have no name keep their existing score.
                        sp.Score = calculateScore ? 100 : 90;//synonym result where score will be 90
                    }
                }
            }
        }
        /// <summary>
        /// Gets the product list which have score 100
        /// </summary>
        /// <param name="productDtoList">The product dto list.</param>
        /// <returns>Score With 100</returns>
        public static List<ProductDto> GetFullScroreProduct(List<ProductDto> productDtoList)
        {
            if (productDtoList == null)
                return null;

            // The list items must not be null.
            return productDtoList.Where(obj => obj.Score == 100).ToList();
        }

        /// <summary>
        /// Gets the product list which have score 100
        /// </summary>
        /// <param name="productDtoList">The product dto list.</param>
        /// <param name="showSynonymsResult">if set to <c>true</c> [show synonyms result].</param>
        /// <param name="query">The query.</param>
        /// <returns>Score With 100</returns>
        public static List<ProductDto> GetFullScroreProduct(List<ProductDto> productDtoList, bool showSynonymsResult, string query)
        {
            List<ProductDto> productDtoResult = new List<ProductDto>();
            // Throws if productDtoList is null, unlike the overload above.
            foreach (var product in productDtoList)
            {
                if (product.Score == 100)
                    productDtoResult.Add(product);
                else
                {
                    if (showSynonymsResult && !string.IsNullOrEmpty(product.Synonyms))
                    {
                        // Commas and semicolons both separate synonyms, which are compared trimmed
                        // and in upper case.
                        var synonymValueList = product.Synonyms.Replace(",", ";").Trim().ToUpperInvariant().Split(';').ToList();
                        var searchtermList = query.Split(' ');

                        if (synonymValueList != null && synonymValueList.Count > 0 && searchtermList != null && searchtermList.Length > 0)
                        {
                            for (int i = 0; i < synonymValueList.Count; i++)
                            {
                                synonymValueList[i] = synonymValueList[i].Trim();
                            }

                            bool isFullScoreProduct = true;
                            foreach (var keyword in searchtermList)
                            {
                                // Each query keyword must equal a whole synonym; partial matches
                                // do not count, unlike the name check in SetScore.
                                if (!string.IsNullOrEmpty(keyword) && !synonymValueList.Contains(keyword.ToUpperInvariant()))
                                {
                                    isFullScoreProduct = false;
                                    break;
                                }
                            }

                            if (isFullScoreProduct)
                            {
                                productDtoResult.Add(product);
                            }
                        }
                    }
                }
            }

            return productDtoResult;
        }


        /// <summary>
        /// Peforms the spell check for the search term
        /// </summary>
        /// <param name="query"></param>
        /// <param name="uiCulture"></param>
        /// <param name="handlerFqdn"></param>
        /// <returns></returns>
        public static List<string> SpellCheck(string query, string uiCulture, string handlerFqdn)
        {
            List<string> suggestions = null;

            using (Configuration.ApplicationSettings appSettings = new Configuration.ApplicationSettings())
            {
                if (!string.IsNullOrEmpty(query) && appSettings.IsAlternateSearchEnabled(handlerFqdn, false))
                {
                    // Suggestions are looked up only when the whole query fails the spell check;
                    // otherwise null is returned.
                    if (!Spellchecker.Spell(query, uiCulture, appSettings.SpellCheckDictionaryPath))
                        suggestions = Spellchecker.Suggest(query, uiCulture, appSettings.SpellCheckDictionaryPath);
                }
            }

            return suggestions;
        }

        /// <summary>
        /// Encode Less Then Symbol in Xml String for product with External Source
        /// </summary>
        /// <param name="xmlString"></param>
        /// <returns></returns>
        public static string EncodeLessThenSymbol(string xmlString)
        {

            // A "<" followed by a digit cannot start a tag, so it is escaped as text first.
            string regex = "(<)([\\d])";
            string replace = "&lt;$2";

            // Order matters: every "&" is escaped first, existing entities too, so the "&lt;"
            // written after it stays "&lt;".
            string xmlResponse = Regex.Replace(xmlString.Replace("&", "&amp;"), regex, replace);
            return xmlResponse;
        }

    }
}
