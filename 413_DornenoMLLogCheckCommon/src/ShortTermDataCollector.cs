/*
 * Base for the short-term checks. Its helpers turn the regex matches of one log row into lowercase
 * terms, deduplicated within the row, and tally them overall or per user. Subclasses provide the
 * minimum-count settings and GenerateReports, which returns report objects keyed by warning
 * category.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Dorneno.ML.Config;
using Dorneno.ML.LogCheck.Common;

namespace Dorneno.ML.LogCheck.Common
{
    public abstract class ShortTermDataCollector
    {
        /// <summary>
        /// Returns a dictionary with counts of each term
        /// </summary>
        public Dictionary<string, int> CountTerms(List<string> termsList, int minFreqSearch)
        {
            // Only terms occurring more than minFreqSearch times are kept: with 2, a term seen
            // three times stays and one seen twice is dropped.
            return termsList
               .GroupBy(g => g)
               .Where(g => g.Count() > minFreqSearch)
               .ToDictionary(g => g.Key, g => g.Count());
        }

        /// <summary>
        /// Returns a list of terms
        /// </summary>
        public List<string> GetRowTerms(MatchCollection regMatches)
        {
            List<string> terms = new List<string>();
            foreach (Match w in regMatches)
            {
                // Groups[0] is the whole match; lowercasing merges 'Error' and 'ERROR' into one
                // term.
                string word = w.Groups[0].Value.ToLower();
                if (!terms.Contains(word)) terms.Add(word);
            }
            return terms;
        }

        /// <summary>
        /// Returns updated dictionary with counts of each term and the users who generated it
        /// </summary>
        public Dictionary<string, Dictionary<string, int>> UpdateTermUserDict(Dictionary<string, Dictionary<string, int>> termUserDict, MatchCollection regMatches, string userName)
        {
            List<string> terms = new List<string>();

            foreach (Match w in regMatches)
            {
                string word = w.Groups[0].Value.ToLower();

                // Because each term is counted once per row, a user's count for a term is the
                // number of that user's rows containing it.
                if (!terms.Contains(word))
                {
                    terms.Add(word); //Prevent same word from same row matching multiple times
                    Dictionary<string, int> usersPerTerm = new Dictionary<string, int>();
                    // The dictionary found here replaces the one allocated above and is the
                    // instance stored in termUserDict, so updating it updates the outer map.
                    if (termUserDict.TryGetValue(word, out usersPerTerm))
                    {
                        int usernameCount;
                        if (usersPerTerm.TryGetValue(userName, out usernameCount))
                        {
                            usersPerTerm[userName] = usernameCount + 1;
                        }
                        else
                        {
                            usersPerTerm[userName] = 1;
                        }
                    }
                    else
                    {
                        termUserDict[word] = new Dictionary<string, int>()
                        {
                            [userName]=1
                        }; ;
                    }
                }
            }
            // The instance passed in is returned after being changed in place, so callers can
            // carry it from row to row.
            return termUserDict;
        }

        public abstract int MinEvents { get; set; }

        public abstract int MinLogonEvents { get; set; }

        public abstract int MinFreqSearch { get; set; }

        public abstract Dictionary<WarningCategory, object> GenerateReports(AuditLogMonitorCheckPeriod period);
    }
}
