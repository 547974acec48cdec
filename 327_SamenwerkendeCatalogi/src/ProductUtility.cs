/*
 * Provides static helpers for product data: merging description documents into one internal HTML
 * memo, rewriting relative image sources and links to absolute ones, reading XML values by XPath,
 * scoring products against search words, spell-checking a query, and escaping text before XML
 * parsing. The only shared data is PrefillEFormDtoList, a static cache of product-level e-forms.
 * GetPrefillEFormUrl fills that cache on first use through CacheProductEforms, and
 * OverridePrefillEFormUrlFromCache reads it to put an e-form link first among a product's links.
 * The static constructor creates the logger once, before any member runs.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Text.RegularExpressions;
using Dorneno.Kcs.Products.Dtos;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Configuration;

#endregion

public static class ProductUtility
{
    #region Private Members

    private static log4net.ILog logger;

    #endregion

    #region Static Properties

    /// <summary>
    /// Null means not loaded yet. Because it is public and static, any caller can replace it, and
    /// setting it to null makes the next lookup query the database again.
    /// </summary>
    public static List<EFormDto> PrefillEFormDtoList;

    #endregion

    #region Contructors

    static ProductUtility()
    {
        logger = log4net.LogManager.GetLogger(typeof(ProductUtility));
    }
    #endregion

    /// <summary>
    /// Each entry with a non-empty Description is appended as an upper-cased, underlined title
    /// followed by its text, all inside one html and body wrapper; null is returned when no entry
    /// adds anything. The list must be non-null for the loop, and every entry that adds text needs
    /// a Title. Example: with entry A holding text and entry B empty, the memo holds only A, and
    /// DisplayOrder is taken from whichever entry is first in the list.
    /// </summary>
    public static DescriptionDocumentDto MergeInternalDescriptionDocumentList(List<DescriptionDocumentDto> descriptionDocumentList, string query)
    {
        DescriptionDocumentDto internalDocument = null;
        StringBuilder internalMemo = new StringBuilder();
        internalMemo.Append("<html><body>");
        foreach (DescriptionDocumentDto descriptionDocument in descriptionDocumentList)
        {
            if (!string.IsNullOrEmpty(descriptionDocument.Description))
            {
                StringBuilder document = new StringBuilder();
                document.Append("<br/>");
                document.Append("<br/>");
                document.Append("<font size=\"3\"> <b><u>" + descriptionDocument.Title.ToUpper() + "</u></b></font>");
                document.Append("<br/>");
                document.Append(descriptionDocument.Description.ToString());
                document.Append("<br/>");
                internalMemo.Append(document);
            }
        }
        internalMemo.Append("</body></html>");
        // The builder always holds at least the html and body wrapper, so this test looks for more
        // than those: a document is returned only when an entry had a description.
        if (internalMemo.Length > "<html><body></body></html>".Length)
        {
            internalDocument = new DescriptionDocumentDto();
            internalDocument.Title = Resources.ToString("InternMemo");
            internalDocument.IsInternal = true;
            internalDocument.Description = internalMemo.ToString();
            if (descriptionDocumentList != null && descriptionDocumentList.Count > 0)
            {
                internalDocument.DisplayOrder = descriptionDocumentList[0].DisplayOrder;
            }
        }
        return internalDocument;
    }

    /// <summary>
    /// Puts baseUrl, cut to end in exactly one slash, in front of every src value that does not
    /// start with http; https values are therefore also left alone. Example: baseUrl root with
    /// src="/a.png" first gives root//a.png, and the second replace turns that into root/a.png.
    /// That replace acts on the whole HTML, and tags split over lines are not matched. baseUrl must
    /// be non-null whenever the HTML is non-empty.
    /// </summary>
    public static string ConvertRelativeToAboluteImageSource(string originalHtml, string baseUrl)
    {
        string regionUpdatedHtml = originalHtml;
        if (!string.IsNullOrEmpty(regionUpdatedHtml))
        {
            baseUrl = baseUrl.TrimEnd(new char[] { '/' }) + "/";
            regionUpdatedHtml = Regex.Replace(originalHtml, "<(.*?)(src)=\"(?!http)(.*?)\"(.*?)>", "<$1$2=\"" + baseUrl + "$3\"$4>", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            regionUpdatedHtml = regionUpdatedHtml.Replace(baseUrl + "/", baseUrl);
        }
        return regionUpdatedHtml;
    }

    /// <summary>
    /// Does nothing for a non-product DTO or when no URL is found. Otherwise the e-form link
    /// replaces the first link, or becomes the only link when the list is null or empty.
    /// </summary>
    public static void OverridePrefillEFormUrlFromCache(BaseDto baseDto)
    {
        ProductDto productDto = baseDto as ProductDto;
        if (productDto == null)
        {
            return;
        }
        string prefillEformUrl = GetPrefillEFormUrl(productDto.Id, productDto.ObjectSource);
        if (string.IsNullOrEmpty(prefillEformUrl))
        {
            return;
        }
        LinkDto prefillEformLink = new LinkDto { UriText = prefillEformUrl, Name = Resources.ToString("Eform") };
        if (productDto.Links == null)
        {
            productDto.Links = new List<LinkDto>();
        }

        if (productDto.Links.Count == 0)
        {
            productDto.Links.Add(prefillEformLink);
        }
        else
        {
            productDto.Links[0] = prefillEformLink;
        }
    }

    /// <summary>
    /// Takes the first cached e-form whose source and object id both match, ignoring case. When
    /// nothing matches or either id is empty, it falls back to the DEFAULTEFORMURL handler setting.
    /// Any exception, including one from the database load, is logged, and the URL found so far is
    /// returned, possibly empty.
    /// </summary>
    private static string GetPrefillEFormUrl(string productId, string productSource)
    {
        string prefillEformUrl = string.Empty;
        try
        {
            if (PrefillEFormDtoList == null)
            {
                CacheProductEforms();
            }
            if (PrefillEFormDtoList != null && PrefillEFormDtoList.Count > 0 && !string.IsNullOrEmpty(productId) && !string.IsNullOrEmpty(productSource))
            {
                EFormDto form = PrefillEFormDtoList.Find(prod => (string.Compare(prod.ObjectSource, productSource, StringComparison.OrdinalIgnoreCase) == 0 && string.Compare(prod.ObjectId, productId, StringComparison.OrdinalIgnoreCase) == 0));
                if (form != null)
                {
                    prefillEformUrl = form.Url;
                }
            }

            if (string.IsNullOrEmpty(prefillEformUrl))
            {
                prefillEformUrl = ConfigurationSettings.GetHandlerSettingByKey("Dorneno.Kcs.Prefill.VelviVia", "DEFAULTEFORMURL");
            }
        }
        catch (Exception exp)
        {
            logger.Error(exp);
        }
        return prefillEformUrl;
    }

    /// <summary>
    /// Loads every EForm whose Level is Product in one query and converts them to DTOs. The cache
    /// is set only when at least one row comes back, so an empty result leaves it null and every
    /// later lookup runs the query again.
    /// </summary>
    private static void CacheProductEforms()
    {
        using (PersistenceManager persistenceMananger = new PersistenceManager())
        {
            using (IPersistenceManager cdrPersistenceManager = persistenceMananger.CdrPersistenceManager())
            {
                var query = cdrPersistenceManager.Session.CreateQuery("select e from Dorneno.Kcs.Core.Entities.EForm e where e.Level =:Level");
                query.SetParameter<EFormLevel>("Level", EFormLevel.Product);
                query.SetTimeout(-1);
                var allProdEforms = query.List<EForm>();
                if (allProdEforms != null && allProdEforms.Count > 0)
                {
                    PrefillEFormDtoList = EForm.ToDto(allProdEforms);
                }
            }
        }
    }

    #region Public Methods
    /// <summary>
    /// To convert all relative urls to absolute url
    /// </summary>
    /// <param name="inputeText">The HTML string which contain relative urls</param>
    /// <param name="baseUrl">DPLUG url for which aboslute urls to create</param>
    /// <returns>Absolute url of the last link found, or the input text when none is found</returns>
    public static string ConvertRelativeToAboluteLink(string inputeText, string baseUrl)
    {
        // Each href value is resolved against baseUrl with Uri.TryCreate, so absolute hrefs stay
        // as they are and relative ones are joined to the base. The response is overwritten on
        // every success, which is why only the last resolvable link remains.
        string response = inputeText;
        try
        {
            if (!string.IsNullOrEmpty(baseUrl) && !string.IsNullOrEmpty(inputeText))
            {
                // An invalid baseUrl throws here; the catch logs the error and the input text is
                // returned unchanged.
                Uri base_uri = new Uri(baseUrl);
                string pattern = "href=\\\"(.*?)\\\"";
                Uri output;
                MatchCollection matches = Regex.Matches(inputeText, pattern, RegexOptions.Singleline | RegexOptions.IgnoreCase);
                if (matches != null && matches.Count > 0)
                {
                    foreach (Match match in matches)
                    {
                        if (match.Groups != null && match.Groups.Count > 1)
                        {
                            string relative_url = match.Groups[1].Value;
                            if (Uri.TryCreate(base_uri, relative_url, out output))
                            {
                                response = output.AbsoluteUri;
                            }
                        }
                    }
                }
            }
        }
        catch (Exception expException)
        {
            logger.Error(expException);
        }
        return response;
    }

    /// <summary>
    /// Removes namespaces
    /// </summary>
    /// <param name="entryXml">incoming xml string from DPLUG</param>
    /// <returns> xml string without namespaces </returns>
    public static string RemoveNamespaces(string entryXml)
    {
        // Matches a default xmlns="..." declaration or a prefixed one; the optional prefix
        // group "(:\w+)" matches a prefix of any length.
        string pattern = "\\s+xmlns\\s*(:\\w+)?\\s*=\\s*\\\"(?<url>[^\\\"]*)\\\"";
        // string.Replace drops every copy of a matched declaration at once, so later identical
        // matches find nothing left to remove. Prefixes on element names are kept, so a:item stays
        // a:item.
        foreach (Match match in Regex.Matches(entryXml, pattern))
            entryXml = entryXml.Replace(match.ToString(), "");
        return entryXml;
    }

    /// <summary>
    /// gets the datatime value
    /// </summary>
    /// <param name="xn">node</param>
    /// <param name="xpath">xpath query</param>
    /// <returns>string result</returns>
    public static DateTime GetDateValue(XmlNode xn, string xpath)
    {
        // A missing node or empty text gives DateTime.MinValue. Any other text must be an XML
        // Schema date or dateTime, or XmlConvert throws; the parsed value is converted to local
        // time.
        string result = GetStringValue(xn, xpath);

        if (result.Length == 0)
            return DateTime.MinValue;

        return System.Xml.XmlConvert.ToDateTime(result, XmlDateTimeSerializationMode.Local);
    }

    /// <summary>
    /// gets the string value
    /// </summary>
    /// <param name="xn">node</param>
    /// <param name="xpath">xpath query</param>
    /// <returns>string result</returns>
    public static string GetStringValue(XmlNode xn, string xpath)
    {
        // No namespace manager is passed, so the xpath must use unprefixed names, which match only
        // elements without a namespace, as in XML that RemoveNamespaces has already cleaned.
        XmlNode xNode = xn.SelectSingleNode(xpath);
        if (xNode != null)
        {
            if (xNode.NodeType == XmlNodeType.Attribute)
            {
                return xNode.Value;
            }
            else
            {
                // InnerText joins the text of all descendants, so an element with child elements
                // yields their text run together.
                return xNode.InnerText;
            }
        }

        return String.Empty;
    }

    /// <summary>
    /// gets single string node
    /// </summary>
    /// <param name="node">node</param>
    /// <param name="xPathQuery">xpath query</param>
    /// <returns>string node</returns>
    public static string GetXpathString(XmlNode node, string xPathQuery, XmlNamespaceManager nsm)
    {
        string res = "";
        try
        {

            // XPath errors such as an undeclared prefix are logged and give an empty string, just
            // as a missing node does.
            XmlNode auth = node.SelectSingleNode(xPathQuery, nsm);
            if (auth != null)
            {
                res = auth.InnerText;
            }
        }
        catch (Exception expException)
        {
            logger.Error(expException);
        }

        return res;
    }

    /// <summary>
    /// gets multiple string nodes
    /// </summary>
    /// <param name="node">node</param>
    /// <param name="xPathQuery">xpath query</param>
    /// <returns>string node</returns>
    public static string GetXpathStrings(XmlNode node, string xPathQuery, XmlNamespaceManager nsm)
    {
        string res = "";
        try
        {
            XmlNodeList child_nodes = node.SelectNodes(xPathQuery, nsm);

            if (child_nodes != null && child_nodes.Count > 0)
            {
                foreach (XmlNode auth in child_nodes)
                {
                    // Texts are joined with no separator, so nodes holding a and b give ab.
                    res = res + auth.InnerText;
                }
            }
        }
        catch (Exception expException)
        {
            logger.Error(expException);
        }

        return res;
    }

    #endregion

    # region Helpers Methods

    /// <summary>
    /// A product with a name scores 100 when every non-empty, space-separated word of searchTerm
    /// occurs in the name, ignoring case, and 90 otherwise; null items and nameless items keep
    /// their score. Example: the term red car gives Red Carpet 100, because both words are
    /// substrings, and Red Bus 90. An empty term splits into one empty word, which is skipped, so
    /// every named product gets 100. searchTerm must be non-null when the list has items.
    /// </summary>
    public static void SetScore(List<ProductDto> productDtoList, string searchTerm)
    {
        if (productDtoList != null && productDtoList.Count > 0)
        {
            foreach (ProductDto item in productDtoList)
            {
                string[] context = searchTerm.Split(' ');
                if (item != null && !string.IsNullOrEmpty(item.Name) && context.Length > 0)
                {
                    bool isFullScoreProduct = true;
                    foreach (string para in context)
                    {
                        if (!string.IsNullOrEmpty(para))
                        {
                            if (!item.Name.ToUpperInvariant().Contains(para.ToUpperInvariant()))
                            {
                                isFullScoreProduct = false;
                                break;
                            }
                        }
                    }
                    item.Score = isFullScoreProduct ? 100 : 90;
                }
            }
        }
    }

    /// <summary>
    /// Returns a new list holding only the products scored 100, or null when the input is null.
    /// </summary>
    public static List<ProductDto> GetFullScroreProduct(List<ProductDto> productDtoList)
    {
        if (productDtoList == null)
        {
            return null;
        }
        return productDtoList.Where(obj => obj.Score == 100).ToList();
    }

    /// <summary>
    /// Keeps products scored 100. When showSynonymsResult is set, it also keeps products whose
    /// synonyms contain every non-empty query word as a whole entry; synonyms are split on commas
    /// or semicolons, trimmed and upper-cased. Example: the synonyms ID card; passport match the
    /// query passport but not card, because ID CARD must equal the word exactly. Scores are not
    /// changed. productDtoList must be non-null, and so must query once a synonym check runs.
    /// </summary>
    public static List<ProductDto> GetFullScroreProduct(List<ProductDto> productDtoList, bool showSynonymsResult, string query)
    {
        List<ProductDto> fullScoreProductDto = new List<ProductDto>();
        foreach (ProductDto productDto in productDtoList)
        {
            // Total match result. (TM + S).
            if (productDto.Score == 100)
            {
                fullScoreProductDto.Add(productDto);
            }
            else if (showSynonymsResult && !string.IsNullOrEmpty(productDto.Synonyms))
            {
                // Synonyms match result. (S)
                List<string> synonyms = productDto.Synonyms.Replace(",", ";").Trim().ToUpperInvariant().Split(';').ToList();
                string[] context = query.Split(' ');
                if (synonyms != null && synonyms.Count > 0 && context.Length > 0)
                {
                    for (int count = 0; count < synonyms.Count; count++)
                    {
                        synonyms[count] = synonyms[count].Trim();
                    }

                    bool isFullScoreProduct = true;
                    foreach (string para in context)
                    {
                        if (!string.IsNullOrEmpty(para))
                        {
                            if (!synonyms.Contains(para.ToUpperInvariant()))
                            {
                                isFullScoreProduct = false;
                                break;
                            }
                        }
                    }

                    if (isFullScoreProduct)
                    {
                        fullScoreProductDto.Add(productDto);
                    }
                }
            }
        }
        return fullScoreProductDto;
    }

    /// <summary>
    /// Spell check for all words in query via Spellchecker
    /// </summary>
    /// <param name="query">Search keyword</param>
    /// <param name="uiCulture">Culture</param>
    /// <param name="handlerFqdn">Handler for which alternate search must be enabled</param>
    /// <returns>Suggestions, or null when the query is spelled correctly or alternate search is disabled</returns>
    public static List<string> SpellCheck(string query, string uiCulture, string handlerFqdn)
    {
        // The settings object is disposed before returning, and the dictionary path it supplies is
        // used for both the check and the suggestions.
        List<string> suggestions = null;
        using (ApplicationSettings applicationSetting = new ApplicationSettings())
        {
            if (!string.IsNullOrEmpty(query) && applicationSetting.IsAlternateSearchEnabled(handlerFqdn, false))
            {
                if (!Spellchecker.Spell(query, uiCulture, applicationSetting.SpellCheckDictionaryPath))
                {
                    suggestions = Spellchecker.Suggest(query, uiCulture, applicationSetting.SpellCheckDictionaryPath);
                }
            }
        }
        return suggestions;
    }

    /// <summary>
    /// To replace '&lt;' symbol at the start of numeric character to '&amp;lt;'. '&lt;' symbol causes issue to deserialize xml node string.
    /// </summary>
    public static string EncodeLessThenSymbol(string xmlString)
    {
        // Only a less-than sign followed directly by a digit is replaced, so tags such as b
        // survive. Because every ampersand is escaped first, an existing entity such as &lt;
        // becomes &amp;lt;.
        const string lessThenSymbol = "(<)([\\d])";
        const string lessThenSymbolEncodingString = "&lt;$2";
        // The order matters here. First every "&" is escaped, then "<" before a digit becomes
        // "&lt;". So "<5" becomes "&lt;5" and "a&b" becomes "a&amp;b".
        return Regex.Replace(xmlString.Replace("&", "&amp;"), lessThenSymbol, lessThenSymbolEncodingString);
    }
    #endregion
}
