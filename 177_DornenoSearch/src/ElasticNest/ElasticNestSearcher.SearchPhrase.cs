/*
 * Turns a raw search phrase into NEST query containers and looks up user and user-role keys by
 * description. The phrase goes through Common.GetListOfValidFilters, which returns one entry per
 * field, each with a queue of filter operations. Each entry that passes the optional field
 * restriction goes to ParseFieldAndGetQuery, and all resulting queries are gathered in one list.
 * Both methods trace any exception and return what they hold at that point.
 */
using Dorneno.EvdaBex;
using Nest;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;

namespace Dorneno.Search.ElasticNest
{
    /// <summary>
    /// ElasticNestSearcher class is responsible for performing search using Elastic Search engine nest framework.
    /// </summary>
    partial class ElasticNestSearcher : IDisposable
    {
        private static readonly char[] m_acPipe = new char[] { '|' };
        private static readonly char[] m_acPlus = new char[] { '+' };
        private static readonly char[] m_acWhiteSpace = new char[] { ' ', '\t', '\r', '\n' };
        /// <summary>
        /// Matches a hyphen together with any surrounding whitespace, so in "a - b" the match is "
        /// - ".
        /// </summary>
        static readonly Regex m_regexNormalizeHyphen = new Regex(@"\s*-\s*", RegexOptions.Compiled);

        /// <summary>
        /// This method parses the search phrase and creates Nest QueryContainer 
        /// objects for each valid filter.
        /// </summary>
        /// <param name="sSearchPhrase">Search query</param>
        /// <param name="sFilterFieldsToSearch">Comma separated filter fields to restrict the search to</param>
        /// <returns>Nest QueryContainer objects added with appropriate filters.</returns>
        private List<QueryContainer> GetQueryObjectForSearchPhrase(string sSearchPhrase, string sFilterFieldsToSearch = null)
        {
            List<QueryContainer> lstQueryContainer = new List<QueryContainer>();
            // Starts as null and is passed by ref to every ParseFieldAndGetQuery call, so whatever
            // one field sets here is seen by the fields after it.
            List<QueryContainer> prefixQueries = null;
                     
            // If an exception is thrown, it is traced and the queries built so far are still
            // returned.
            try
            {
                if (!string.IsNullOrEmpty(sSearchPhrase))
                {
                    // filter with valid filter items
                    List<KeyValuePair<string, Queue<FilterOpEntity>>> filterValuesAndFilterOpsList = Common.GetListOfValidFilters(sSearchPhrase, SearchEngine.DornenoApp);
                    // store the list of filter item fields
                    List<string> filterFieldsList = new List<string>();
                    if (!string.IsNullOrEmpty(sFilterFieldsToSearch?.Trim()))
                    {
                        // Entries are not trimmed, so a field must be named exactly as its filter
                        // key appears, e.g. "Title,Author" gives "Title" and "Author".
                        filterFieldsList = sFilterFieldsToSearch.Split(',').ToList();
                    }
                    
                    foreach (var fieldQueueKeyValPair in filterValuesAndFilterOpsList)
                    {
                        // With a restriction, only fields named in it are parsed, and all other
                        // filters in the phrase are dropped.
                        if (!string.IsNullOrEmpty(sFilterFieldsToSearch) && filterFieldsList.Any() && filterFieldsList.Contains(fieldQueueKeyValPair.Key))
                        {
                            lstQueryContainer.AddRange(ParseFieldAndGetQuery(fieldQueueKeyValPair, ref prefixQueries));
                        }
                        else if(string.IsNullOrEmpty(sFilterFieldsToSearch?.Trim()))
                        {
                            lstQueryContainer.AddRange(ParseFieldAndGetQuery(fieldQueueKeyValPair, ref prefixQueries));
                        }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return lstQueryContainer;
        }
        /// <summary>
        /// Returns the Item_Key of every user or user-role row whose DESCRIPTION contains the
        /// filter value; null is treated as an empty string.
        /// </summary>
        private List<string> GetUserAndUserProfileKeysFromFilterValue(string sFilterValue)
        {
            List<string> lstKeys = new List<string>();
            
            try
            {
                DataView dv = SearchEngine.DornenoApp.User.AllUser_UserProfileDataView("USERANDUSERROLE", "DESCRIPTION");
                // Wraps [, ], * and % in brackets and doubles single quotes so the value is
                // literal inside a RowFilter LIKE, e.g. "50%" becomes "50[%]" and "it's" becomes
                // "it''s".
                string sEscapedFilterValue = Regex.Replace(sFilterValue ?? "", @"[\[\]\*%]", "[$0]").Replace("'", "''");
                // Leading and trailing % make this a contains match on DESCRIPTION.
                dv.RowFilter = "DESCRIPTION Like '%" + sEscapedFilterValue + "%'";
                if (dv.Count > 0) // if there are any rows then fetch them.
                {
                    lstKeys = dv.Cast<DataRowView>().Select(dr => 
                    {
                        return DornenoGlobal.ConvertNullAndTrim(dr.Row["Item_Key"]);
                    }).ToList();
                }
            }
            catch (Exception ex)
            {
                // lstKeys is only replaced after the whole projection finishes, so any failure
                // returns an empty list.
                Trace.WriteLine(ex);
            }

            return lstKeys;
        }
    }
}
