/*
 * Static helpers that read text from XML nodes by XPath, strip xmlns declarations from raw XML
 * text, score FAQ results against a search term, and ask the spell checker for suggestions. The
 * methods share no data with each other and can be called in any order. SetScore writes its result
 * into the DTOs it is given rather than returning anything.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Faqs.Dtos;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;

namespace Dorneno.Kcs.Faqs.Typo3
{
    public static class FaqUtility
    {
        private static ILog logger;

        static FaqUtility()
        {
            logger = LogManager.GetLogger(typeof(FaqUtility));
        }

        /// <summary>
        /// The namespace manager is used only when one is passed, so prefixed queries need nsm. A
        /// query that matches nothing returns an empty string rather than null, and a null node
        /// throws a NullReferenceException.
        /// </summary>
        public static string GetXpathString(XmlNode node, string xPathQuery, XmlNamespaceManager nsm = null)
        {
            XmlNode xmlNode = nsm == null ? node.SelectSingleNode(xPathQuery) : node.SelectSingleNode(xPathQuery, nsm);
            if (xmlNode == null)
                return string.Empty;
            else
                return xmlNode.InnerText;
        }

        /// <summary>
        /// Works like GetXpathString without a namespace manager, but returns Value for an
        /// attribute match and InnerText for any other node. No match gives an empty string.
        /// </summary>
        public static string GetStringValue(XmlNode xn, string xpath)
        {
            XmlNode node = xn.SelectSingleNode(xpath);
            if (node != null)
            {
                if (node.NodeType != XmlNodeType.Attribute)
                    return node.InnerText;
                else
                    return node.Value;
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// remove namespace from entryXml
        /// </summary>
        /// <param name="entryXml"></param>
        /// <returns></returns>
        public static string RemoveNamespaces(string entryXml)
        {
            // Strips xmlns attributes from the text so that later XPath queries can be written
            // without namespace prefixes. The optional prefix part matches a prefix of any length,
            // such as xmlns:a or xmlns:ab.
            string nameSpaceRegEx = @"\s+xmlns\s*(:\w+)?\s*=\s*\""(?<url>[^\""]*)\""";            
            // Aggregate passes each match to String.Replace on the running text, which removes
            // every occurrence of that exact declaration, so a repeated declaration is gone after
            // its first match. For example, '<a xmlns="urn:x">' becomes '<a>', because the leading
            // whitespace is part of the match.
            return Regex.Matches(entryXml, nameSpaceRegEx).Cast<Match>().Aggregate(entryXml, (current, m) => current.Replace(m.ToString(), ""));
        }

        /// <summary>
        /// Set Score based on similarity with searchTerm
        /// </summary>
        /// <param name="questionAnswerDtoList"></param>
        /// <param name="searchTerm"></param>
        public static void SetScore(List<QuestionAnswerDto> questionAnswerDtoList, string searchTerm)
        {
            // A null or empty list is left unchanged and null entries are skipped.
            if (questionAnswerDtoList != null && questionAnswerDtoList.Count > 0)
            {
                foreach (QuestionAnswerDto questionAnswerDto in questionAnswerDtoList)
                {
                    if (questionAnswerDto != null)
                        questionAnswerDto.Score = GetScore(questionAnswerDto, searchTerm);
                }
            }
        }

        /// <summary>
        /// Get Score based on similarity with searchTerm
        /// </summary>
        /// <param name="questionAnswerDto"></param>
        /// <param name="searchTerm"></param>
        /// <returns></returns>
        private static double GetScore(QuestionAnswerDto questionAnswerDto, string searchTerm)
        {
            // The score is 100 when there are no channel entries, 100 when any channel question
            // contains the term ignoring case, and 90 otherwise. Example: the term 'pas' with
            // questions 'Rijbewijs' then 'Paspoort' sets 90, then 100, and the loop stops.
            double score = 100;
            // A null search term throws here, before the DTO is checked.
            searchTerm = searchTerm.ToUpperInvariant();
            if (questionAnswerDto != null && questionAnswerDto.ChannelQuestionAnswers != null && questionAnswerDto.ChannelQuestionAnswers.Count > 0)
            {
                foreach (var channelQa in questionAnswerDto.ChannelQuestionAnswers)
                {
                    if (!string.IsNullOrEmpty(channelQa.Question) && (channelQa.Question.ToUpperInvariant().Contains(searchTerm)))
                    {
                        score = 100;
                        break;
                    }
                    else
                    {
                        score = 90;
                    }
                }
            }

            return score;
        }


        /// <summary>
        /// Method to check the query against dictionary to return suggestions based on the query 
        /// </summary>        
        public static List<string> SpellCheck(string query, string uiCulture, string handlerFqdn)
        {
            // Stays null when the query is empty, when alternate search is off for the handler, or
            // when the spell check passes. Callers must therefore handle null as well as a list.
            List<string> suggestions = null;

            // ApplicationSettings is disposed at the end of the block, after both spell-check
            // calls have read the dictionary path from it.
            using (ApplicationSettings applicationSettings = new ApplicationSettings())
            {
                if (!string.IsNullOrEmpty(query) && applicationSettings.IsAlternateSearchEnabled(handlerFqdn, false))
                {
                    if (!Spellchecker.Spell(query, uiCulture, applicationSettings.SpellCheckDictionaryPath))
                    {
                        suggestions = Spellchecker.Suggest(query, uiCulture, applicationSettings.SpellCheckDictionaryPath);
                    }
                }
            }

            return suggestions;
        }
    }
}
