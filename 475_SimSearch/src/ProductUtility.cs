/*
 * Static helpers for building and ranking product search results. One group rewrites article HTML,
 * making image sources and links absolute against a base url and escaping symbols that break XML,
 * and another reads values out of XML nodes by XPath. The e-form override looks up a prefill url
 * in PrefillEFormDtoList, which GetPrefillEFormUrl fills from the database on first use through
 * CacheProductEforms, and falls back to a configured default. SetScore gives each named product
 * 100 or 90, and the GetFullScroreProduct overloads then keep the 100s, optionally adding products
 * whose synonyms cover every query term.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Products.Dtos;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Resources = Dorneno.Kcs.Core.Resources.Resources;

public static class ProductUtility
{
    private static readonly ILog logger = LogManager.GetLogger(typeof(ProductUtility));
    /// <summary>
    /// Process-wide cache of product-level e-forms, filled lazily by CacheProductEforms; it stays
    /// null when the query finds none, so the database is queried again on the next lookup.
    /// </summary>
    public static List<EFormDto> PrefillEFormDtoList;
    #region Static methods

    /// <summary>
    /// Construct a single descriptionDocumentDto for internal descriptions
    /// </summary>
    /// <param name="descriptionDocumentList"></param>
    /// <param name="query"> </param>
    /// <returns></returns>
    public static DescriptionDocumentDto MergeInternalDescriptionDocumentList(List<DescriptionDocumentDto> descriptionDocumentList, string query)
    {
        // Stays null when no entry has a description: the html wrapper alone makes no memo.
        DescriptionDocumentDto mergedDescriptionDocument = null;
        StringBuilder description = new StringBuilder();

        description.Append("<html><body>");
        // Entries with an empty Description are skipped.
        foreach (DescriptionDocumentDto internalDescriptionDocumentDto in descriptionDocumentList)
        {
        if (!string.IsNullOrEmpty(internalDescriptionDocumentDto.Description))
        {           
            StringBuilder singleDescription = new StringBuilder();
            singleDescription.Append("<br/>");
            singleDescription.Append("<br/>");
            // The title is uppercased with the current culture; e.g. title "Notes" with
            // description "x" appends "<br/><br/><font size="3">
            // <b><u>NOTES</u></b></font><br/>x<br/>".
            singleDescription.Append("<font size=\"3\"> <b><u>" + internalDescriptionDocumentDto.Title.ToUpper() + "</u></b></font>");
            singleDescription.Append("<br/>");
            singleDescription.Append(internalDescriptionDocumentDto.Description.ToString());
            singleDescription.Append("<br/>");
            description.Append(singleDescription);
        }
        }
        description.Append("</body></html>");

        // Each kept entry adds at least two "<br/>" tags, so any length above the bare wrapper
        // means at least one description was appended.
        if (description.Length > "<html><body></body></html>".Length)
        {
            mergedDescriptionDocument = new DescriptionDocumentDto();
            mergedDescriptionDocument.Title = Resources.ToString("InternMemo");
            mergedDescriptionDocument.IsInternal = true;
            mergedDescriptionDocument.Description = description.ToString(); 

            if (descriptionDocumentList != null && descriptionDocumentList.Count > 0)
            {
                // DisplayOrder comes from the first list entry even when that entry was skipped
                // for having no description.
                mergedDescriptionDocument.DisplayOrder = descriptionDocumentList[0].DisplayOrder;
            }
        }

        return mergedDescriptionDocument;
    }

    public static string ConvertRelativeToAboluteImageSource(string originalHtml, string baseUrl)
    {
        string html = originalHtml;

        if (!string.IsNullOrEmpty(html))
        {
            baseUrl = baseUrl.TrimEnd('/') + "/";
            html = Regex.Replace(originalHtml, "<(.*?)(src)=\"(?!http)(.*?)\"(.*?)>", "<$1$2=\"" + baseUrl + "$3\"$4>", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            html = html.Replace(baseUrl + "/", baseUrl);
        }

        return html;
    }
    /// <summary>
    /// Only a ProductDto is changed. Because GetPrefillEFormUrl falls back to a configured default,
    /// the first link is replaced, or added to an empty list, whenever either a matching e-form or
    /// a default url exists.
    /// </summary>
    public static void OverridePrefillEFormUrlFromCache(BaseDto baseDto)
    {
        ProductDto productDto = baseDto as ProductDto;
        if (productDto == null)
            return;

        string prefillEFormUrl = GetPrefillEFormUrl(productDto.Id, productDto.ObjectSource);
        if (string.IsNullOrEmpty(prefillEFormUrl))
            return;

        LinkDto prefillEFormLink = new LinkDto { UriText = prefillEFormUrl, Name = Resources.ToString("Eform") };
        if (productDto.Links == null)
        {
            productDto.Links = new List<LinkDto>();
        }
        if (productDto.Links.Count == 0)
        {
            productDto.Links.Add(prefillEFormLink);
        }
        else
        {
            productDto.Links[0] = prefillEFormLink;
        }
    }

    /// <summary>
    /// Matches the cached e-forms on object source and object id, both ignoring case, and takes the
    /// first match. Any exception, including one from the database load, is logged and leaves
    /// whatever url was found so far, possibly empty.
    /// </summary>
    private static string GetPrefillEFormUrl(string productId, string productSource)
    {
        string prefillEFormUrl = string.Empty;
        try
        {
            if (PrefillEFormDtoList == null)
            {
                CacheProductEforms();
            }
            if (PrefillEFormDtoList != null && PrefillEFormDtoList.Count > 0 && !string.IsNullOrEmpty(productId) && !string.IsNullOrEmpty(productSource))
            {
                EFormDto prefillEFormDto = PrefillEFormDtoList.Find(prod => String.Compare(prod.ObjectSource, productSource, StringComparison.OrdinalIgnoreCase) == 0 && String.Compare(prod.ObjectId, productId, StringComparison.OrdinalIgnoreCase) == 0);
                if (prefillEFormDto != null)
                    prefillEFormUrl = prefillEFormDto.Url;
            }

            if (string.IsNullOrEmpty(prefillEFormUrl))
            {
                prefillEFormUrl = ConfigurationSettings.GetHandlerSettingByKey("Dorneno.Kcs.Prefill.VelviVia", "DEFAULTEFORMURL");
            }
        }
        catch (Exception ex)
        {
            logger.Error(ex);
        }
        return prefillEFormUrl;
    }

    private static void CacheProductEforms()
    {
        using (var persistenceManager = new PersistenceManager())
        {
            using (var cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
            {
                var query = cdrPersistenceManager.Session.CreateQuery("select e from Dorneno.Kcs.Core.Entities.EForm e where e.Level =:Level");
                query.SetParameter("Level", EFormLevel.Product);
                // The query's result list is only assigned when it holds at least one e-form, so
                // an empty table leaves PrefillEFormDtoList null.
                query.SetTimeout(-1);

                var eFormDtoList = query.List<EForm>();

                if (eFormDtoList != null && eFormDtoList.Count > 0)
                {
                    PrefillEFormDtoList = EForm.ToDto(eFormDtoList);
                }
            }
        }
    }

    public static string ConvertRelativeToAboluteLink(string inputeText, string baseUrl)
    {
        string returnText = inputeText;
        try
        {
            if (!string.IsNullOrEmpty(baseUrl) && !string.IsNullOrEmpty(inputeText))
            {
                var gegevenUrl = new Uri(baseUrl);

                var pattern = "href=\\\"(.*?)\\\"";

                Uri uri;

                MatchCollection matches = Regex.Matches(inputeText, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);

                if (matches != null && matches.Count > 0)
                {
                    foreach (Match m in matches)
                    {
                        if (m.Groups != null && m.Groups.Count > 1)
                        {
                            string theLink = m.Groups[1].Value;

                            if (Uri.TryCreate(gegevenUrl, theLink, out uri))
                            {
                                returnText = uri.AbsoluteUri;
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

        return returnText;
    }

    /// <summary>
    /// Removes all namespace declarations from xml content.
    /// </summary>
    /// <param name="entryXml">Xml content as string.</param>
    /// <returns>Xml content without namespace declarations.</returns>
    public static string RemoveNamespaces(string entryXml)
    {
        // The optional prefix group matches one or more word characters, so "xmlns:a" and
        // "xmlns:ab" are both removed.
        var notSoughtPattern = "\\s+xmlns\\s*(:\\w+)?\\s*=\\s*\\\"(?<url>[^\\\"]*)\\\"";
        // Each match, together with the whitespace before it, is removed everywhere it occurs;
        // e.g. `<r xmlns="u" xmlns:a="v">` becomes `<r>`, while prefixes used on element names
        // stay as they are.
        foreach (Match m in Regex.Matches(entryXml, notSoughtPattern))
        {
            entryXml = entryXml.Replace(m.ToString(), "");
        }
        return entryXml;
    }

    /// <summary>
    /// Gets the date value of the node selected with xpath.
    /// </summary>
    /// <param name="xn">Xml node to select the node from.</param>
    /// <param name="xpath">XPath to select the node.</param>
    /// <returns>Date value of the node.</returns>
    public static DateTime GetDateValue(XmlNode xn, string xpath)
    {
        // A missing node or empty text yields DateTime.MinValue; any other text must be a valid
        // XML date, otherwise XmlConvert throws.
        string value = GetStringValue(xn, xpath);
        if (value.Length == 0)
        {
            return DateTime.MinValue;
        }
        return XmlConvert.ToDateTime(value, XmlDateTimeSerializationMode.Local);
    }

    /// <summary>
    /// Gets the string value of the node selected with XPath.
    /// </summary>
    /// <param name="xn">Xml node to select the node from.</param>
    /// <param name="xpath">XPath to select the node.</param>
    /// <returns>String value of the node.</returns>
    public static string GetStringValue(XmlNode xn, string xpath)
    {
        XmlNode node = xn.SelectSingleNode(xpath);
        if (node != null)
        {
            // An attribute gives its own value; any other node gives the concatenated text of all
            // its descendants.
            if (node.NodeType == XmlNodeType.Attribute)
            {
                return node.Value;
            }
            return node.InnerText;
        }
        return string.Empty;
    }
    public static string GetXpathString(XmlNode node, string xPathQuery, XmlNamespaceManager nsm)
    {
        string strNode = "";
        try
        {
            // Failures such as an invalid XPath or an undeclared prefix are logged and give an
            // empty string, the same as no match.
            XmlNode nod = node.SelectSingleNode(xPathQuery, nsm);
            if (nod != null)
            {
                strNode = nod.InnerText;
            }
        }
        catch (Exception ex)
        {
            logger.Error(ex);
        }
        return strNode;
    }

    public static string GetXpathStrings(XmlNode node, string xPathQuery, XmlNamespaceManager nsm)
    {
        string strNode = "";
        try
        {
            XmlNodeList nodLst = node.SelectNodes(xPathQuery, nsm);
            if (nodLst != null && nodLst.Count > 0)
            {
                foreach (XmlNode nod in nodLst)
                {
                    // Texts of all matched nodes are joined with no separator, e.g. nodes "a" and
                    // "b" give "ab".
                    strNode += nod.InnerText;
                }
            }
        }
        catch (Exception ex)
        {
            logger.Error(ex);
        }
        return strNode;
    }
    /// <summary>
    /// Each product with a non-empty name scores 100 when every space-separated term occurs in the
    /// name ignoring case, otherwise 90; e.g. query "tax form" scores "Tax return form" 100 and
    /// query "tax card" scores it 90. Empty terms from doubled spaces are ignored, so an empty
    /// query scores every named product 100, and products without a name keep their score.
    /// </summary>
    public static void SetScore(List<ProductDto> productDtoList, string searchTerm)
    {
        if (productDtoList != null && productDtoList.Count > 0)
        {
            foreach (var productDto in productDtoList)
            {
                var searchTerms = searchTerm.Split(' ');
                if (productDto != null && !string.IsNullOrEmpty(productDto.Name) && searchTerms.Length > 0)
                {
                    bool allFound = true;
                    foreach (var found in searchTerms)
                    {
                        if (!string.IsNullOrEmpty(found) && !productDto.Name.ToUpperInvariant().Contains(found.ToUpperInvariant()))
                        {
                            allFound = false;
                            break;
                        }
                    }
                    productDto.Score = allFound ? 100 : 90;
                }
            }
        }
    }
    /// <summary>
    /// To get Product with full score
    /// </summary>
    /// <param name="productDtoList"></param>
    /// <returns></returns>
    public static List<ProductDto> GetFullScroreProduct(List<ProductDto> productDtoList)
    {
        if (productDtoList == null)
            return null;
        return productDtoList.Where(obj => obj.Score == 100).ToList();
    }
    /// <summary>
    /// Products scoring 100 are always kept. Others are kept only when synonyms are enabled and
    /// every non-empty query term equals one whole synonym entry, e.g. Synonyms "tax, levy" and
    /// query "Levy" keep the product, but query "lev" does not.
    /// </summary>
    public static List<ProductDto> GetFullScroreProduct(List<ProductDto> productDtoList, bool showSynonymsResult, string query)
    {
        var fullScorePd = new List<ProductDto>();

        foreach (var pd in productDtoList)
        {
            if (pd.Score == 100)
            {
                fullScorePd.Add(pd);
                continue;
            }

            if (!showSynonymsResult)
            {
                continue;
            }
            if (string.IsNullOrEmpty(pd.Synonyms))
            {
                continue;
            }
            // Commas and semicolons both separate entries; the per-entry trim below removes the
            // spaces left after a comma.
            var synonyms = pd.Synonyms.Replace(",", ";").Trim().ToUpperInvariant().Split(';').ToList();
            var terms = query.Split(' ');
            if (synonyms == null || synonyms.Count <= 0 || terms == null || terms.Length == 0)
            {
                continue;
            }
            for (int i = 0; i < synonyms.Count; i++)
            {
                synonyms[i] = synonyms[i].Trim();
            }
            bool allFound = true;
            foreach (var term in terms)
            {
                if (!string.IsNullOrEmpty(term) && !synonyms.Contains(term.ToUpperInvariant()))
                {
                    allFound = false;
                    break;
                }
            }
            if (allFound)
            {
                fullScorePd.Add(pd);
            }
        }

        return fullScorePd;
    }

    /// <summary>
    /// Returns null when the query is empty, when alternate search is disabled for the handler, or
    /// when the query is spelled correctly; otherwise it returns the dictionary's suggestions.
    /// </summary>
    public static List<string> SpellCheck(string query, string uiCulture, string handlerFqdn)
    {
        List<string> possibleWordsForQuery = null;
        using (var settings = new ApplicationSettings())
        {
            if (!string.IsNullOrEmpty(query) && settings.IsAlternateSearchEnabled(handlerFqdn, false))
            {
                if (!Spellchecker.Spell(query, uiCulture, settings.SpellCheckDictionaryPath))
                    possibleWordsForQuery = Spellchecker.Suggest(query, uiCulture, settings.SpellCheckDictionaryPath);                
            }
        }
        return possibleWordsForQuery;
    }
    
    /// <summary>
    /// Makes text safe for XML parsing by escaping ampersands and digit-led "&lt;"; e.g. "a &amp;
    /// b&lt;3" becomes "a &amp;amp; b&amp;lt;3", and an entity already present such as "&amp;lt;"
    /// becomes "&amp;amp;lt;".
    /// </summary>
    public static string EncodeLessThenSymbol(string xmlString)
    {
        // Only "<" directly followed by a digit is escaped, e.g. "a<5" becomes "a&lt;5".
        var pattern = "(<)([\\d])";
        var replacement = "&lt;$2";
       // Every existing "&" is escaped first, so the "&" of "&lt;" is not escaped again.
        var result = Regex.Replace(xmlString.Replace("&", "&amp;"), pattern, replacement);
       return result; //remove xml error - Arbitrary embedded angle brackets (< and >) and ampersands (&) are illegal within both PCDATA and attribute value declarations
    }
    #endregion
}
