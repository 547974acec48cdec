/*
 * Static helpers used when building product results. They merge description documents into one
 * HTML memo, make relative image and link URLs absolute, and read values from XML nodes by XPath.
 * They also score and filter products against a search query, run a spell check, and escape text
 * for XML. OverridePrefillEFormUrlFromCache relies on GetPrefillEFormUrl, which fills the shared
 * PrefillEFormDtoList cache from the database on first use and falls back to a default e-form URL
 * setting. SetScore sets each named product's Score to 100 or 90, and both GetFullScroreProduct
 * overloads filter on that value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Dorneno.Kcs.Core.Dtos;
using log4net;
using Dorneno.Kcs.Core.Dtos.Utility;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Products.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Configuration;

public static class ProductUtility
{
    static ILog logger = LogManager.GetLogger(typeof(ProductUtility));
    /// <summary>
    /// Cache of KCS-level e-forms shared by all callers in the process. It is filled lazily by
    /// GetPrefillEFormUrl and stays null while the database returns no e-forms.
    /// </summary>
    public static List<EFormDto> PrefillEFormDtoList;

    static ProductUtility()
    {
    }

    /// <summary>
    /// Merge Multiple internal description document in to one internal memo
    /// </summary>
    /// <param name="descriptionDocumentList"></param>
    /// <returns></returns>
    public static DescriptionDocumentDto MergeInternalDescriptionDocumentList(List<DescriptionDocumentDto> descriptionDocumentList, string query)
    {
        // Stays null, and is returned as null, when no document in the list has a non-empty
        // description.
        DescriptionDocumentDto internalMemo = null;

        StringBuilder builder = new StringBuilder();
        // Because of this wrapper the builder is never empty, so the test below looks for more
        // than the wrapper: a memo is returned only when a document has a description.
        builder.Append("<html><body>");

        foreach (DescriptionDocumentDto document in descriptionDocumentList)
        {
            // Documents with a null or empty Description add nothing, neither their heading nor
            // the line breaks around it.
            if (!string.IsNullOrEmpty(document.Description))
            {
                StringBuilder breakBuilder = new StringBuilder();

                breakBuilder.Append(@"<br/>");
                breakBuilder.Append(@"<br/>");
                // Each section starts with the upper-cased title as a bold, underlined heading, so
                // "Fees" shows as "FEES". Title must not be null here, since ToUpper is called on
                // it.
                breakBuilder.Append(@"<font size=""3""> <b><u>" + document.Title.ToUpper() + @"</u></b></font>");
                breakBuilder.Append(@"<br/>");
                breakBuilder.Append(document.Description.ToString());
                breakBuilder.Append(@"<br/>");
                builder.Append(breakBuilder);
            }
        }
        builder.Append("</body></html>");
        if (builder.Length > "<html><body></body></html>".Length)
        {
            internalMemo = new DescriptionDocumentDto();
            internalMemo.Title = Resources.ToString("InternMemo");
            internalMemo.IsInternal = true;
            internalMemo.Description = builder.ToString();

            // The memo takes its display order from the first document in the list, even when that
            // document had no description and was left out of the memo.
            if (descriptionDocumentList != null && descriptionDocumentList.Count > 0)
            {
                internalMemo.DisplayOrder = descriptionDocumentList[0].DisplayOrder;
            }
        }
        return internalMemo;
    }

    public static string ConvertRelativeToAboluteImageSource(string originalHtml, string baseUrl)
    {
        string updateHtml = originalHtml;
        // Null or empty HTML is returned unchanged, and baseUrl is only read when there is HTML to
        // change.
        if (!string.IsNullOrEmpty(updateHtml))
        {
            //Make sure base url have "/" at end for absolute path not to be converted into site root path instaed of current path
            baseUrl = baseUrl.TrimEnd('/') + @"/";

            // Regex matches for link and img tags having src
            updateHtml = Regex.Replace(originalHtml, @"<(.*?)(src)=""(?!http)(.*?)""(.*?)>", @"<$1$2=""" + baseUrl + @"$3""$4>", RegexOptions.IgnoreCase | RegexOptions.Multiline);

            updateHtml = updateHtml.Replace(baseUrl + "/", baseUrl);
        }
        return updateHtml;
    }


    /// <summary>
    /// Override CES prefill URL with the custom prefill URL cached in service
    /// </summary>
    /// <param name="baseDto"></param>
    public static void OverridePrefillEFormUrlFromCache(BaseDto baseDto)
    {
        // Only ProductDto instances are changed. Any other BaseDto, and any product for which no
        // URL is found, is left as it is.
        ProductDto productDto = baseDto as ProductDto;

        if (productDto == null)
        {
            return;
        }

        string url = GetPrefillEFormUrl(productDto.Id, productDto.ObjectSource);

        if (string.IsNullOrEmpty(url))
        {
            return;
        }

        LinkDto eformLink = new LinkDto { UriText = url, Name = Resources.ToString("Eform") };

        if (productDto.Links == null)
        {
            productDto.Links = new List<LinkDto>();
        }

        // The e-form link always ends up in slot 0. It is appended to an empty list, and otherwise
        // it overwrites whatever link came first.
        if (productDto.Links.Count == 0)
        {
            productDto.Links.Add(eformLink);
        }
        else
        {
            productDto.Links[0] = eformLink;
        }
    }

    /// <summary>
    /// Looks up the cached prefill URL by product source and id, and falls back to the configured
    /// default. It never throws.
    /// </summary>
    private static string GetPrefillEFormUrl(string productId, string productSource)
    {
        string url = string.Empty;

        try
        {
            // A fill that finds no e-forms leaves the list null, so the database is queried again
            // on the next call.
            if (PrefillEFormDtoList == null)
            {
                //Fill cache if it is empty
                CacheProductEforms();
            }

            // Source and id must both be non-empty. Both are compared ignoring case, and Find
            // returns the first entry that matches.
            if (PrefillEFormDtoList != null && PrefillEFormDtoList.Count > 0 && !string.IsNullOrEmpty(productId) && !string.IsNullOrEmpty(productSource))
            {
                // find prefill url for the product
                EFormDto eFormDto = PrefillEFormDtoList.Find(prod => string.Compare(prod.ObjectSource, productSource, StringComparison.OrdinalIgnoreCase) == 0
                    && string.Compare(prod.ObjectId, productId, StringComparison.OrdinalIgnoreCase) == 0);

                if (eFormDto != null)
                {
                    url = eFormDto.Url;
                }
            }

            // The DEFAULTEFORMURL setting of the Dorneno.Kcs.Prefill.VelviVia handler is used when
            // no cached entry matched, which includes the case where the id or source was empty.
            if (string.IsNullOrEmpty(url))
            {
                url = ConfigurationSettings.GetHandlerSettingByKey("Dorneno.Kcs.Prefill.VelviVia", "DEFAULTEFORMURL");
            }
        }
        catch (Exception ex)
        {
            // Failures in the cache fill or the setting read are logged and swallowed. The caller
            // then gets the url as it stood, usually empty, and adds no link.
            logger.Error(ex);
        }
        return url;
    }

    /// <summary>
    /// Loads every EForm entity at the Kcs level through an HQL query on the persistence session
    /// and converts them to DTOs for the cache. Both persistence managers are disposed when the
    /// method leaves.
    /// </summary>
    private static void CacheProductEforms()
    {
        using (var persistenceManager = new Dorneno.Kcs.Core.Repository.PersistenceManager())
        {
            using (var iPersistenceManager = persistenceManager.CdrPersistenceManager())
            {
                var query = iPersistenceManager.Session.CreateQuery("select e from Dorneno.Kcs.Core.Entities.EForm e where e.Level =:Level");
                query.SetParameter("Level", EFormLevel.Kcs);
                query.SetTimeout(-1);

                var entityList = query.List<Dorneno.Kcs.Core.Entities.EForm>();
                if (entityList != null && entityList.Count > 0)
                {
                    PrefillEFormDtoList = Dorneno.Kcs.Core.Entities.EForm.ToDto(entityList);
                }
            }
        }
    }

    /// <summary>
    /// Convert the href of a link in the text into an absolute url based on the base url
    /// </summary>
    /// <param name="inputeText"></param>
    /// <param name="baseUrl"></param>
    /// <returns></returns>
    public static string ConvertRelativeToAboluteLink(string inputeText, string baseUrl)
    {
        // The input comes back unchanged when baseUrl or the text is empty, or when an error is
        // thrown and logged, for example by new Uri on a relative or malformed baseUrl.
        string output = inputeText;
        try
        {
            if (!string.IsNullOrEmpty(baseUrl) && !string.IsNullOrEmpty(inputeText))
            {
                Uri baseUri = new Uri(baseUrl);
                string regxHref = @"href=\""(.*?)\""";
                Uri absoluteUri;
                MatchCollection matches = Regex.Matches(inputeText, regxHref, RegexOptions.Singleline | RegexOptions.IgnoreCase);
                if (matches != null && matches.Count > 0)
                {
                    foreach (Match match in matches)
                    {
                        if (match.Groups != null && match.Groups.Count > 1)
                        {
                            string href = match.Groups[1].Value;
                            // Each href value is resolved against baseUri. Relative values such as
                            // "../a.htm" are combined with the base, and absolute hrefs resolve to
                            // themselves.
                            if (Uri.TryCreate(baseUri, href, out absoluteUri))
                            {
                                output = absoluteUri.AbsoluteUri;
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
        return output;
    }

    public static string RemoveNamespaces(string entryXml)
    {
        // Strips default xmlns declarations and prefixed declarations whose prefix is one or more
        // word characters, so unqualified XPath can match.
        string pattern = @"\s+xmlns\s*(:\w+)?\s*=\s*\""(?<url>[^\""]*)\""";

        // Each matched declaration is removed with a plain Replace, so every identical copy
        // disappears at once; for example, every ' xmlns:a="urn:x"' is removed. Prefixed names
        // such as a:item stay in the text.
        foreach (Match m in Regex.Matches(entryXml, pattern))
        {
            entryXml = entryXml.Replace(m.ToString(), "");
        }
        return entryXml;
    }
    /// <summary>
    /// A missing node or empty text gives DateTime.MinValue. Other text is parsed as an XML
    /// date-time and converted to local time, and text that is not a valid date throws
    /// FormatException.
    /// </summary>
    public static DateTime GetDateValue(XmlNode xn, string xpath)
    {
        string dateValue = GetStringValue(xn, xpath);
        if (dateValue.Length == 0)
        {
            return DateTime.MinValue;
        }

        return XmlConvert.ToDateTime(dateValue, XmlDateTimeSerializationMode.Local);
    }

    /// <summary>
    /// An attribute node gives its Value, other nodes give all their descendant text, and no match
    /// gives an empty string. Since no namespace manager is passed, namespaced XML needs
    /// RemoveNamespaces first for unprefixed paths to match.
    /// </summary>
    public static string GetStringValue(XmlNode xn, string xpath)
    {
        XmlNode node = xn.SelectSingleNode(xpath);

        if (node != null)
        {
            if (node.NodeType == XmlNodeType.Attribute)
            {
                return node.Value;
            }
            return node.InnerText;
        }
        return string.Empty;
    }

    /// <summary>
    /// Returns the inner text of the first match. It returns an empty string when nothing matches
    /// or when the query fails, for example on an undefined prefix, and such failures are logged.
    /// </summary>
    public static string GetXpathString(XmlNode node, string xPathQuery, XmlNamespaceManager nsm)
    {
        string result = "";
        try
        {
            XmlNode mynode = node.SelectSingleNode(xPathQuery, nsm);
            if (mynode != null)
            {
                result = mynode.InnerText;
            }
        }
        catch (Exception ex)
        {
            logger.Error(ex);
        }

        return result;
    }

    /// <summary>
    /// The inner texts of all matches are joined with no separator, so nodes "a" and "b" give "ab".
    /// A failure is logged, and the text joined before it is returned.
    /// </summary>
    public static string GetXpathStrings(XmlNode node, string xPathQuery, XmlNamespaceManager nsm)
    {
        string result = "";
        try
        {
            XmlNodeList mynodelist = node.SelectNodes(xPathQuery, nsm);
            if (mynodelist != null && mynodelist.Count > 0)
            {
                foreach (XmlNode mynode in mynodelist)
                {
                    result += mynode.InnerText;
                }
            }
        }
        catch (Exception ex)
        {
            logger.Error(ex);
        }

        return result;
    }


    /// <summary>
    /// Iterate all product and set score
    /// </summary>
    /// <param name="productDtoList"></param>
    public static void SetScore(List<ProductDto> productDtoList, string searchTerm)
    {
        // A null or empty list is left alone. With items, searchTerm must not be null, because it
        // is split for each product.
        if (productDtoList != null && productDtoList.Count > 0)
        {
            foreach (ProductDto product in productDtoList)
            {
                // Splitting on single spaces produces empty entries for doubled spaces, and the
                // word loop below skips those.
                string[] searchQueryWords = searchTerm.Split(' ');
                // Null products and products without a Name keep whatever Score they already had.
                if (product != null && !string.IsNullOrEmpty(product.Name) && searchQueryWords.Length > 0)
                {
                    bool isFullScore = true;
                    // A product scores 100 only if every query word appears somewhere in its name,
                    // ignoring case. "tax form" against "Tax Return Form" gives 100, while "tax
                    // refund" gives 90.
                    foreach (string word in searchQueryWords)
                    {
                        if (!string.IsNullOrEmpty(word) && !product.Name.ToUpperInvariant().Contains(word.ToUpperInvariant()))
                        {
                            isFullScore = false;
                            break;
                        }
                    }

                    if (isFullScore)
                    {
                        product.Score = 100;
                    }
                    else
                    {
                        product.Score = 90;
                    }
                }
            }
        }
    }

    /// <summary>
    /// A null list gives null rather than an empty list.
    /// </summary>
    public static List<ProductDto> GetFullScroreProduct(List<ProductDto> productDtoList)
    {
        if (productDtoList == null)
        {
            return null;
        }

        return productDtoList.Where(obj => obj.Score == 100).ToList();
    }

    public static List<ProductDto> GetFullScroreProduct(List<ProductDto> productDtoList, bool showSynonymsResult, string query)
    {
        List<ProductDto> productWithEnoughScore = new List<ProductDto>();

        // Unlike the other overload, this one needs a non-null list, and it needs a non-null query
        // whenever synonyms are checked.
        foreach (ProductDto productDtp in productDtoList)
        {
            if (productDtp.Score == 100)
            {
                productWithEnoughScore.Add(productDtp);
            }
            else
            {
                if (showSynonymsResult && !string.IsNullOrEmpty(productDtp.Synonyms))
                {
                    // Synonyms are split on both ',' and ';' and upper-cased. For example, "Tax,
                    // Levy" becomes "TAX" and " LEVY", and the loop below trims the second to
                    // "LEVY".
                    List<string> synonymList = productDtp.Synonyms.Replace(",", ";").Trim().ToUpperInvariant().Split(';').ToList();
                    string[] searchQueryWords = query.Split(' ');

                    if (synonymList != null && synonymList.Count > 0 && searchQueryWords != null && searchQueryWords.Length > 0)
                    {
                        for (int j = 0; j < synonymList.Count; j++)
                        {
                            synonymList[j] = synonymList[j].Trim();
                        }

                        bool isEnoughScore = true;
                        foreach (string word in searchQueryWords)
                        {
                            // Each non-empty query word must equal a whole synonym, ignoring case.
                            // "levy" matches "LEVY" but "lev" does not, and "tax levy" needs both
                            // words to be listed.
                            if (!string.IsNullOrEmpty(word) && !synonymList.Contains(word.ToUpperInvariant()))
                            {
                                isEnoughScore = false;
                                break;
                            }
                        }

                        if (isEnoughScore)
                        {
                            productWithEnoughScore.Add(productDtp);
                        }
                    }
                }
            }
        }
        return productWithEnoughScore;
    }

    /// <summary>
    /// Returns null when the query is empty, when alternate search is off for the handler, or when
    /// the query is spelled correctly. Only a misspelled query yields suggestions, which are read
    /// from the dictionary path in ApplicationSettings.
    /// </summary>
    public static List<string> SpellCheck(string query, string uiCulture, string handlerFqdn)
    {
        List<string> suggestions = null;
        using (ApplicationSettings setting = new ApplicationSettings())
        {
            if (!string.IsNullOrEmpty(query) && setting.IsAlternateSearchEnabled(handlerFqdn))
            {
                if (!Dorneno.Kcs.Core.Global.Spellchecker.Spell(query, uiCulture, setting.SpellCheckDictionaryPath))
                {
                    suggestions = Dorneno.Kcs.Core.Global.Spellchecker.Suggest(query, uiCulture, setting.SpellCheckDictionaryPath);
                }
            }
        }
        return suggestions;
    }

    public static string EncodeLessThenSymbol(string xmlString)
    {
        // Every "&" is escaped first. Then only "<" followed by a digit is escaped, so tags stay
        // intact, e.g. "<5" becomes "&lt;5".
        string lessThanPattern = @"(<)([\d])";
        string encodedValue = "&lt;$2";
        // Escaping "&" before the regex runs keeps the "&lt;" it inserts from being turned into
        // "&amp;lt;".
        return Regex.Replace(xmlString.Replace("&", "&amp;"), lessThanPattern, encodedValue);
    }
}
