/*
 * Static helpers for FAQ search: XPath text lookups with and without a namespace manager, and
 * stripping of xmlns declarations from raw XML. They also score results by whether the search term
 * appears in a question, and offer spelling suggestions when alternate search is enabled.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using log4net;
using Dorneno.Kcs.Faqs.Dtos;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;
using System.Xml;

namespace Dorneno.Kcs.Faqs.Embrace
{
    public static class FaqUtility
    {
        static ILog logger;
        static FaqUtility()
        {
            logger = LogManager.GetLogger(typeof(FaqUtility));
        }

        /// <summary>
        /// A missing match yields an empty string rather than null; node itself must not be null.
        /// </summary>
        public static string GetXpathString(XmlNode node, string xPathQuery, XmlNamespaceManager nsm)
        {
            XmlNode result = node.SelectSingleNode(xPathQuery, nsm);
            return result != null ? result.InnerText : string.Empty;
        }

        public static string GetStringValue(XmlNode xn, string xpath)
        {
            XmlNode result = xn.SelectSingleNode(xpath);
            if (result != null)
            {
                // An attribute gives its value; any other node gives its inner text.
                return result.NodeType == XmlNodeType.Attribute ? result.Value : result.InnerText;
            }
            return string.Empty;
        }

        public static string RemoveNamespaces(string entryXml)
        {
            // Matches whitespace followed by xmlns or a prefixed xmlns (xmlns:x, xmlns:ab) and a
            // quoted value.
            string regexString = @"\s+xmlns\s*(:\w+)?\s*=\s*\""(?<url>[^\""]*)\""";
            // Each match is removed with string.Replace over the whole string, so repeated
            // identical declarations all go. For example, <a xmlns="u" xmlns:b="v"> becomes <a>,
            // while prefixes on element names stay.
            return Regex.Matches(entryXml, regexString).Cast<Match>().Aggregate(entryXml, (current, m) => current.Replace(m.ToString(), ""));
        }

        /// <summary>
        /// A null or empty list is ignored and null items are skipped; searchTerm must not be null
        /// once any item is scored.
        /// </summary>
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

        /// <summary>
        /// Compares upper-cased text: the score is 100 if any question contains the term or there
        /// are no channel answers, otherwise 90. Questions 'Tax' and 'Car tax' with the term 'car'
        /// give 100 on the second. An empty term matches any non-empty question.
        /// </summary>
        private static double GetScore(QuestionAnswerDto questionAnswerDto, string searchTerm)
        {
            double score = 100;
            searchTerm = searchTerm.ToUpperInvariant();

            if (questionAnswerDto != null && questionAnswerDto.ChannelQuestionAnswers != null && questionAnswerDto.ChannelQuestionAnswers.Count > 0)
            {
                foreach (ChannelQuestionAnswerDto channelQuestionAnswer in questionAnswerDto.ChannelQuestionAnswers)
                {
                    if (!string.IsNullOrEmpty(channelQuestionAnswer.Question) && channelQuestionAnswer.Question.ToUpperInvariant().Contains(searchTerm))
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
        /// Returns null unless the query is non-empty, alternate search is on for handlerFqdn, and
        /// Spell rejects the query.
        /// </summary>
        public static List<string> SpellCheck(string query, string uiCulture, string handlerFqdn)
        {
            List<string> suggestions = null;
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
