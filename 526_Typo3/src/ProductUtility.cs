/*
 * Static helpers used while building product search results. They merge internal description
 * documents into one HTML memo, rewrite relative image sources and links against a base URL, and
 * put a prefill e-form link first on a product. They also read text and dates from XML through
 * XPath, score products against the search terms and filter the full matches, fetch spelling
 * suggestions, and escape stray < and & characters. The e-form lookup relies on the public static
 * PrefillEFormDtoList, loaded on first use through the CDR persistence manager. SetScore must run
 * before GetFullScroreProduct, which keeps products by a score of 100.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Products.Dtos;
using log4net;
using NHibernate;
using System.Text.RegularExpressions;

public static class ProductUtility
{
    static ILog logger = LogManager.GetLogger(typeof(ProductUtility));

    /// <summary>
    /// Null means not yet loaded. It stays null when the query returns no rows, so every later
    /// lookup runs the query again; nothing in this class clears it once filled.
    /// </summary>
    public static List<EFormDto> PrefillEFormDtoList = null;

    /// <summary>
    /// Builds one internal memo from the list in its given order. Each item with a non-empty
    /// description adds two breaks, its upper-cased title underlined, the description and a break.
    /// Returns null when no item has a description, for example for an empty list. The memo takes
    /// the DisplayOrder of the first list element even if that element had no description.
    /// </summary>
    public static DescriptionDocumentDto MergeInternalDescriptionDocumentList(List<DescriptionDocumentDto> descriptionDocumentList, string query)
    {
        DescriptionDocumentDto descriptionDocumentDto = null;

        StringBuilder htmlContent = new StringBuilder();
        htmlContent.Append("<html><body>");

        foreach (DescriptionDocumentDto item in descriptionDocumentList)
        {
            if (!string.IsNullOrEmpty(item.Description))
            {
                StringBuilder itemContent = new StringBuilder();
                itemContent.Append("<br/>");
                itemContent.Append("<br/>");
                itemContent.Append("<font size=\"3\"> <b><u>" + item.Title.ToUpper() + "</u></b></font>");
                itemContent.Append("<br/>");
                itemContent.Append(item.Description.ToString());
                itemContent.Append("<br/>");

                htmlContent.Append(itemContent);
            }
        }

        htmlContent.Append("</body></html>");

        // The builder always holds at least the html and body tags, so this test looks for more than
        // those and a memo is returned only when an item had a description.
        if (htmlContent.Length > "<html><body></body></html>".Length)
        {
            descriptionDocumentDto = new DescriptionDocumentDto();
            descriptionDocumentDto.Title = Resources.ToString("InternMemo");
            descriptionDocumentDto.IsInternal = true;
            descriptionDocumentDto.Description = htmlContent.ToString();                
            if (descriptionDocumentList != null && descriptionDocumentList.Count > 0)
                descriptionDocumentDto.DisplayOrder = descriptionDocumentList[0].DisplayOrder;
        }

        return descriptionDocumentDto;
    }

    public static string ConvertRelativeToAboluteImageSource(string originalHtml, string baseUrl)
    {
        string updatedHtml = originalHtml;
        if (!string.IsNullOrEmpty(updatedHtml))
        {
            // Forces exactly one trailing slash so the replacement below can append the relative
            // path directly.
            baseUrl = baseUrl.TrimEnd('/') + "/";
            // Rewrites each src value that does not start with http in any letter case, so https
            // values are also left alone. For example, base B and src img/x.png give B/img/x.png.
            updatedHtml = Regex.Replace(originalHtml, "<(.*?)(src)=\"(?!http)(.*?)\"(.*?)>", "<$1$2=\"" + baseUrl + "$3\"$4>", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            // A root-relative src such as /img/x.png first becomes B//img/x.png; this step
            // collapses the doubled slash after the base to one.
            updatedHtml = updatedHtml.Replace(baseUrl + "/", baseUrl);
        }
        return updatedHtml;
    }

    public static void OverridePrefillEFormUrlFromCache(BaseDto baseDto)
    {
        ProductDto productDto = baseDto as ProductDto;
        if (productDto == null)
        {
            return;
        }

        // An empty URL, whether from no match and no default or from an error, leaves the links
        // unchanged.
        string EformUrl = GetPrefillEFormUrl(productDto.Id, productDto.ObjectSource);
        if (string.IsNullOrEmpty(EformUrl))
        {
            return;
        }

        LinkDto EFormLinkDto = new LinkDto() { UriText = EformUrl, Name = Resources.ToString("Eform") };
        if (productDto.Links == null)
        {
            productDto.Links = new List<LinkDto>();
        }

        if (productDto.Links.Count == 0)
        {
            productDto.Links.Add(EFormLinkDto);
        }
        else
        {
            // The e-form link takes the first slot, overwriting the link that was there instead of
            // inserting before it.
            productDto.Links[0] = EFormLinkDto;
        }
    }

    private static string GetPrefillEFormUrl(string productId, string productSource)
    {
        string url = string.Empty;

        try
        {
            if (PrefillEFormDtoList == null)
            {
                //we will always use CDR objects for forms
                CacheProductEforms();
            }

            // Matches on both object source and object id, ordinal and case-insensitive. A blank
            // id or source skips the search and falls through to the default URL.
            if (PrefillEFormDtoList != null && PrefillEFormDtoList.Count > 0 && !string.IsNullOrEmpty(productId) && !string.IsNullOrEmpty(productSource))
            {
                EFormDto formDto = PrefillEFormDtoList.Find(prod => string.Compare(prod.ObjectSource, productSource, StringComparison.OrdinalIgnoreCase) == 0 && string.Compare(prod.ObjectId, productId, StringComparison.OrdinalIgnoreCase) == 0);
                if (formDto != null)
                {
                    url = formDto.Url;
                }
            }

            if (string.IsNullOrEmpty(url))
            {
                // Used when no form matched, when the cache is empty or still null, or when the id
                // or source is blank.
                url = ConfigurationSettings.GetHandlerSettingByKey("Dorneno.Kcs.Prefill.VelviVia", "DEFAULTEFORMURL");
            }
        }
        catch (Exception ex)
        {
            // Any failure, including one in the cache query, is logged, and the URL gathered so
            // far (often empty) is returned instead of throwing.
            logger.Error(ex);
        }
        return url;
    }

    private static void CacheProductEforms()
    {
        using (PersistenceManager pm = new PersistenceManager())
        {
            // The inner CDR manager is disposed before the outer one, and only forms at
            // EFormLevel.Entity are loaded.
            using (IPersistenceManager cdrPm = pm.CdrPersistenceManager())
            {
                IQuery qry = cdrPm.Session.CreateQuery("select e from Dorneno.Kcs.Core.Entities.EForm e where e.Level =:Level");
                qry.SetParameter<EFormLevel>("Level", EFormLevel.Entity);
                qry.SetTimeout(-1);
                IList<EForm> list = qry.List<EForm>();
                if (list != null && list.Count > 0)
                {
                    PrefillEFormDtoList = EForm.ToDto(list);
                }
            }
        }
    }

    /// <summary>
    /// Convert Relative link to Absolute
    /// </summary>
    /// <param name="inputeText"></param>
    /// <param name="baseUrl"></param>
    /// <returns></returns>
    public static string ConvertRelativeToAboluteLink(string inputeText, string baseUrl)
    {
        // Returns the absolute form of the last href that resolves against baseUrl, not the whole
        // text with its links replaced. For example, base B/ and input <a href="c.htm"> give
        // B/c.htm. With no href, a blank argument, or an invalid base that throws and is logged,
        // the input comes back unchanged.
        string outputText = inputeText;
        try
        {
            if (!string.IsNullOrEmpty(baseUrl) && !string.IsNullOrEmpty(inputeText))
            {
                Uri uri = new Uri(baseUrl);
                string hrefRegex = @"href=\""(.*?)\""";
                MatchCollection mc = Regex.Matches(inputeText, hrefRegex, RegexOptions.Singleline | RegexOptions.IgnoreCase);
                if (mc != null && mc.Count > 0)
                {
                    foreach (Match m in mc)
                    {
                        if (m.Groups != null && m.Groups.Count > 1)
                        {
                            string matchText = m.Groups[1].Value;
                            Uri actual = null;
                            if (Uri.TryCreate(uri, matchText, out actual))
                            {
                                outputText = actual.AbsoluteUri;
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
        return outputText;
    }

    /// <summary>
    /// Strips default and prefixed xmlns declarations so that XPath can run without
    /// a namespace manager.
    /// </summary>
    public static string RemoveNamespaces(string entryXml)
    {
        // Matches leading whitespace, xmlns, an optional :prefix and a double-quoted value, such
        // as xmlns:a="u". Prefixes on element names such as a:item are left in place.
        string matchRegex = "\\s+xmlns\\s*(:\\w+)?\\s*=\\s*\\\"(?<url>[^\\\"]*)\\\"";

        foreach (Match m in Regex.Matches(entryXml, matchRegex))
        {
            // String.Replace removes every occurrence of the matched text, so a later identical
            // match finds nothing left to replace.
            entryXml = entryXml.Replace(m.ToString(), "");
        }
        return entryXml;
    }
    public static DateTime GetDateValue(XmlNode xn, string xpath)
    {
        string value = ProductUtility.GetStringValue(xn, xpath);

        // A missing node or empty text gives DateTime.MinValue instead of throwing. Non-empty text
        // that is not an XML date throws FormatException.
        if (value.Length == 0)
        {
            return DateTime.MinValue;
        }

        return XmlConvert.ToDateTime(value, XmlDateTimeSerializationMode.Local);
    }

    public static string GetStringValue(XmlNode xn, string xpath)
    {
        XmlNode resultNode = xn.SelectSingleNode(xpath);
        if (resultNode != null)
        {
            // Attributes return their own value; elements return InnerText, the joined text of all
            // their descendants.
            if (resultNode.NodeType == XmlNodeType.Attribute)
            {
                return resultNode.Value;
            }
            else
            {
                return resultNode.InnerText;
            }
        }
        return string.Empty;
    }

    public static string GetXpathString(XmlNode node, string xPathQuery, XmlNamespaceManager nsm)
    {
        string nodeValue = "";
        try
        {
            // Unlike GetStringValue, this takes a namespace manager and does not throw: a bad
            // query or unknown prefix is logged and an empty string is returned.
            XmlNode resultNode = node.SelectSingleNode(xPathQuery, nsm);
            if (resultNode != null)
            {
                nodeValue = resultNode.InnerText;
            }
        }
        catch (Exception ex)
        {
            logger.Error(ex);
        }
        return nodeValue;
    }


    public static string GetXpathStrings(XmlNode node, string xPathQuery, XmlNamespaceManager nsm)
    {
        string nodeValue = "";
        try
        {
            XmlNodeList resultNodes = node.SelectNodes(xPathQuery, nsm);
            if (resultNodes != null && resultNodes.Count > 0)
            {
                foreach (XmlNode resultNode in resultNodes)
                {
                    // The texts of all matches are joined with no separator; for example, nodes a
                    // and b give ab.
                    nodeValue += resultNode.InnerText;
                }
            }
        }
        catch (Exception ex)
        {
            logger.Error(ex);
        }
        return nodeValue;
    }


    /// <summary>
    /// Automatically sets product score for 100% full text match.
    /// </summary>
    /// <param name="productDtoList">List of ProductDto class</param>
    /// <param name="searchTerm">Enduser entered searchk query</param>        
    public static void SetScore(List<ProductDto> productDtoList, string searchTerm)
    {
        // Terms come from splitting on single spaces, and the blanks left by double spaces are
        // skipped. A product scores 100 only if each term is a case-insensitive substring of its
        // Name, otherwise 90. For example, the query blue car scores Car, Blue at 100 but Blue
        // Truck at 90. Products with an empty name keep their score.
        if (productDtoList != null && productDtoList.Count > 0)
        {
            foreach (ProductDto productDto in productDtoList)
            {
                string[] searchedTermArray = searchTerm.Split(' ');
                if (productDto != null && !string.IsNullOrEmpty(productDto.Name) && searchedTermArray.Length > 0)
                {
                    bool isFullMatch = true;
                    foreach (string item in searchedTermArray)
                    {
                        if (!string.IsNullOrEmpty(item) && !productDto.Name.ToUpperInvariant().Contains(item.ToUpperInvariant()))
                        {
                            isFullMatch = false;
                            break;
                        }

                    }
                    productDto.Score = isFullMatch ? 100 : 90;
                }
            }
        }

    }

    /// <summary>
    /// Returns null for a null list; otherwise a new list of the products scoring exactly 100.
    /// </summary>
    public static List<ProductDto> GetFullScroreProduct(List<ProductDto> productDtoList)
    {
        return productDtoList == null ? null : productDtoList.Where(obj => obj.Score == 100).ToList();
    }

    public static List<ProductDto> GetFullScroreProduct(List<ProductDto> productDtoList, bool showSynonymsResult, string query)
    {
        List<ProductDto> fillScroreProductList = new List<ProductDto>();
        foreach (var prod in productDtoList)
        {
            if (prod.Score == 100)
            {
                fillScroreProductList.Add(prod);
                continue;
            }

            if (!showSynonymsResult || string.IsNullOrEmpty(prod.Synonyms))
            {
                continue;
            }

            // Commas become semicolons so both separate synonyms. Trim here only trims the whole
            // string, so each entry is trimmed in the loop below.
            List<string> synonymsList = prod.Synonyms.Replace(",", ";").Trim().ToUpperInvariant().Split(';').ToList();
            string[] queryArray = query.Split(' ');
            if (synonymsList != null && synonymsList.Count > 0 && queryArray != null && queryArray.Length > 0)
            {
                for (int index = 0; index < synonymsList.Count; index++)
                {
                    synonymsList[index] = synonymsList[index].Trim();
                }

                bool fullScoreFound = true;
                foreach (string term in queryArray)
                {
                    // Every non-blank query term must equal a whole synonym. For example, synonyms
                    // Auto, Car;Vehicle keep the product for the query car but not for red car.
                    if (!string.IsNullOrEmpty(term) && !synonymsList.Contains(term.ToUpperInvariant()))
                    {
                        fullScoreFound = false;
                        break;
                    }
                }
                if (fullScoreFound)
                {
                    fillScroreProductList.Add(prod);
                    continue;
                }
            }

        }

        return fillScroreProductList;
    }

    public static List<string> SpellCheck(string query, string uiCulture, string handlerFqdn)
    {
        List<string> suggestions = null;

        using (ApplicationSettings appSetting = new ApplicationSettings())
        {
            // Short-circuiting means the dictionary check runs only for a non-empty query with
            // alternate search enabled. Null is returned whenever suggestions are not fetched,
            // including for a correctly spelled query.
            if (!String.IsNullOrEmpty(query)
            && appSetting.IsAlternateSearchEnabled(handlerFqdn, false)
            && !Spellchecker.Spell(query, uiCulture, appSetting.SpellCheckDictionaryPath))
            {
                suggestions = Spellchecker.Suggest(query, uiCulture, appSetting.SpellCheckDictionaryPath);
            }
        }

        return suggestions;
    }

    /// <summary>
    /// EncodeLessThenSymbol - Encodes a less than symbol followed by a number and every ampersand that does not start an entity
    /// </summary>
    /// <param name="xmlString"></param>
    /// <returns></returns>
    public static string EncodeLessThenSymbol(string xmlString)
    {
        // A < directly before a digit becomes &lt;, so a<5 becomes a&lt;5, while tags such as <b>
        // are untouched.
        string pattern = @"(<)([\d])";
        string replacement = "&lt;$2";
        // The & pass below keeps an & only when an optional #, then letters or digits, then a
        // semicolon follow it, so &lt; and &#38; stay but A & B becomes A &amp; B. Any such name
        // counts, whether or not it is a known entity.
        string outputString = Regex.Replace(xmlString, pattern, replacement);
        
        // Find all & that are not valid entities and replace with &amp;
        outputString = Regex.Replace(
            outputString, 
            @"&(?!(#?[a-zA-Z0-9]+;))", 
            "&amp;"
        );
        
        return outputString;
    }
}
