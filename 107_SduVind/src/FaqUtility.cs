/*
 * Static helpers for FAQ handling. They read text from XML nodes, strip namespace declarations
 * from XML text, score search results by whether a question contains the search term, and fetch
 * spelling suggestions when alternate search is enabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Faqs.Dtos;
using log4net;

public static class FaqUtility
{
    private static ILog logger;

    static FaqUtility()
    {
        logger = LogManager.GetLogger(typeof(FaqUtility));
    }

    #region Xml Helper Functions
    /// <summary>
    /// Uses the first node the query finds with the given namespace manager, and returns an empty
    /// string instead of null when nothing matches.
    /// </summary>
    public static string GetXpathString(XmlNode node, string xPathQuery, XmlNamespaceManager nsm)
    {
        XmlNode xpathnode = node.SelectSingleNode(xPathQuery, nsm);
        if (xpathnode == null)
            return string.Empty;
        else
            return xpathnode.InnerText;
    }

    public static string GetStringValue(XmlNode xn, string xpath)
    {
        XmlNode xnl = xn.SelectSingleNode(xpath);
        if (xnl != null)
        {
            // An attribute gives its value; any other node gives the combined text of its
            // descendants.
            if (xnl.NodeType == XmlNodeType.Attribute)
                return xnl.Value;

            return xnl.InnerText;
        }

        return string.Empty;
    }
    #endregion

    /// <summary>
    /// Remove the namespaces
    /// </summary>
    public static string RemoveNamespaces(string entryXml)
    {
        // Matches each xmlns or xmlns:prefix declaration with its leading whitespace and quoted
        // value, so <a xmlns="u" xmlns:x="v"> becomes <a>. Prefixes on element names are left in
        // place.
        string pattern = @"\s+xmlns\s*(:\w+)?\s*=\s*\""(?<url>[^\""]*)\""";

        return Regex.Matches(entryXml, pattern)
            .Cast<Match>()
            .Aggregate(entryXml, (current, m) => current.Replace(m.ToString(), ""));
    }

    #region Search Related

    public static void SetScore(List<QuestionAnswerDto> questionAnswerDtoList, string searchTerm)
    {
        if (questionAnswerDtoList != null && questionAnswerDtoList.Count > 0)
        {
            foreach (QuestionAnswerDto questionAnswerDto in questionAnswerDtoList)
            {
                if (questionAnswerDto != null)
                {
                    questionAnswerDto.Score = GetScore(questionAnswerDto, searchTerm);
                }
            }
        }
    }
    
    private static double GetScore(QuestionAnswerDto questionAnswerDto, string searchTerm)
    {
        var score = 100d;
        // searchTerm must not be null, since it is upper-cased before any check. The result is 100
        // when there are no channel answers or when any question contains the term, ignoring case;
        // otherwise it is 90.
        searchTerm = searchTerm.ToUpperInvariant();

        if (questionAnswerDto != null && questionAnswerDto.ChannelQuestionAnswers != null && questionAnswerDto.ChannelQuestionAnswers.Count > 0)
        {
            foreach (var qa in questionAnswerDto.ChannelQuestionAnswers)
            {
                if(!string.IsNullOrEmpty(qa.Question) && qa.Question.ToUpperInvariant().Contains(searchTerm))
                {
                    score = 100d;
                    break;
                }

                score = 90d;
            }
        }
        return score;
    }

    

    public static List<string> SpellCheck(string query, string uiCulture, string handlerFqdn)
    {
        List<string> validSuggestions = null;
        using (var applicationSettings = new ApplicationSettings())
        {
            // Suggestions are fetched only when the query is non-empty, alternate search is
            // enabled for the handler and the query fails the spell check. In every other case the
            // method returns null, not an empty list.
            if (string.IsNullOrEmpty(query) == false && applicationSettings.IsAlternateSearchEnabled(handlerFqdn) != false && Spellchecker.Spell(query, uiCulture, applicationSettings.SpellCheckDictionaryPath) == false)
            {
                validSuggestions = Spellchecker.Suggest(query, uiCulture, applicationSettings.SpellCheckDictionaryPath);
            }
        }
        return validSuggestions;
    }
    #endregion
}
