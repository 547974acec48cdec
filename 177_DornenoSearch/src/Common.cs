/*
 * Provides index field constants and static helpers for building and searching the index.
 * GetContainerRights is the main path: it fills a rights cache for a container, runs
 * ProcessRightsView over four rights lists that share one view set and one no-access set, then
 * picks one of three branches (personal book with no rights, email book with no rights, or the
 * default). It returns a dictionary keyed by the container key plus the "_R" and "_N" suffixes.
 * The other helpers turn a date filter string into a lower and upper bound, build per-field EQUALS
 * filters for a global search phrase, and patch an item's data row before indexing. Every helper
 * catches its own exceptions, writes them to Trace and returns whatever it had built so far.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex.Orm.Model;
using Dorneno.Search.Entities;
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;
using Dorneno.Search;

namespace Dorneno.Search
{

    internal class Common
    {
        /// <summary>
        /// Separator for the pipe-delimited profile key string split in SetRightsForUserEmailBook;
        /// EDGE_NGRAM_FIELDS uses the same format.
        /// </summary>
        static readonly char[] acPipe = { '|' };
        /// <summary>
        /// The four suffixes below are appended to a container or folder key by the Get...Key
        /// helpers, for example "BOOK1" becomes "BOOK1_R" for view rights and "BOOK1_N" for no
        /// access.
        /// </summary>
        internal const string VIEWRIGHTSSUFFIX = "_R";
        internal const string NOACESSSUFFIX = "_N";
        internal const string HIERARCHY_PATH = "_HP";
        internal const string FOLDER_HIERARCHY_PATH = "_FHP";
        internal const string CUSTOM_NGRAMANALYZER = "customNGramAnalyzer";
        internal const string CUSTOM_WORDDELEMITERANALYZER = "customWordDelimiterAnalyzer";
        internal const string CUSTOM_EDGENGRAMANALYZER = "customEdgeNGramAnalyzer";
        internal const string CUSTOM_SHINGLEFILTER = "shingle";

        [Obsolete("Min NGram is configurable in the config editor and should no longer be used")]
        internal const int MIN_NGRAMLENGTH = 3;
        [Obsolete("Max NGram is configurable in the config editor and should no longer be used")]
        internal const int MAX_NGRAMLENGTH = 10;
        /// <summary>
        /// Fixed length bounds for edge n-grams (3 to 20 characters) and shingle sizes (2 to 3
        /// tokens); unlike the n-gram lengths above, these are not marked obsolete.
        /// </summary>
        internal const int MIN_EDGE_NGRAMLENGTH = 3;
        internal const int MAX_EDGE_NGRAMLENGTH = 20;
        internal const int MIN_SHINGLESIZE = 2;
        internal const int MAX_SHINGLESIZE = 3;
        internal const string NGRAM_FIELD_SUFFIX = "_ngram";
        internal const string SUGGESTION_FIELD_SUFFIX = "_suggestion";
        /// <summary>
        /// Pipe-separated list of two field names, in the same format that acPipe splits.
        /// </summary>
        internal const string EDGE_NGRAM_FIELDS = "subject1|company";
        internal const string DEFAULTPENDINGITEMBOOKFIELD = "text9";
        internal const string RECENTITEMSDURATIONINDAYS = "180d";
        /// <summary>
        /// Return the container key view rights key
        /// </summary>
        /// <param name="sContainerKey"></param>
        /// <returns></returns>
        internal static string GetContainerViewRightsKey(string sContainerKey)
        {
            string sKey = string.Empty;
            try
            {
                // A null or empty key gives string.Empty, never a bare "_R", so callers can test
                // the result with IsNullOrEmpty.
                if (!string.IsNullOrEmpty(sContainerKey))
                {
                    sKey = sContainerKey + VIEWRIGHTSSUFFIX;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sKey;
        }

        /// <summary>
        /// Get the container no access rights key
        /// </summary>
        /// <param name="sContainerKey"></param>
        /// <returns></returns>
        internal static string GetContainerNoAccesRightsKey(string sContainerKey)
        {
            string sKey = string.Empty;
            try
            {
                // Same rule as the view key: an empty input gives an empty result, otherwise "KEY"
                // becomes "KEY_N".
                if (!string.IsNullOrEmpty(sContainerKey))
                {
                    sKey = sContainerKey + NOACESSSUFFIX;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sKey;
        }

        /// <summary>
        /// Return the container key hierarchy path key
        /// </summary>
        /// <param name="sContainerKey"></param>
        /// <returns></returns>
        internal static string GetContainerHierarchyPathKey(string sContainerKey)
        {
            string sKey = string.Empty;
            try
            {
                // An empty key gives string.Empty; otherwise the "_HP" suffix is appended.
                if (!string.IsNullOrEmpty(sContainerKey))
                {
                    sKey = sContainerKey + HIERARCHY_PATH;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sKey;
        }

        /// <summary>
        /// Returns the folder key hierarchy path key
        /// </summary>
        /// <param name="sFolderContainerKey"></param>
        /// <returns></returns>
        internal static string GetFolderHierarchyPathKey(string sFolderContainerKey)
        {
            string sKey = string.Empty;
            try
            {
                // An empty folder key gives string.Empty; otherwise the "_FHP" suffix is appended.
                if (!string.IsNullOrEmpty(sFolderContainerKey))
                {
                    sKey = sFolderContainerKey + FOLDER_HIERARCHY_PATH;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sKey;
        }

        /// <summary>
        /// Returns the container rights dictionary
        /// </summary>
        /// <param name="oDornenoApp"></param>
        /// <param name="iGaltaNiaContainer"></param>
        /// <param name="bAllowRecall"></param>
        /// <returns></returns>
        internal static Dictionary<string, string[]> GetContainerRights(App oDornenoApp, IGaltaNiaContainer iGaltaNiaContainer, bool bAllowRecall)
        {
            // Both result keys are built before the try block from the container's ItemKey, so
            // every branch below stores its two arrays under the same names.
            string sContainerViewRightsKey = GetContainerViewRightsKey(iGaltaNiaContainer.ItemKey);
            string sContainerNoAcessRightsKey = GetContainerNoAccesRightsKey(iGaltaNiaContainer.ItemKey);
            Dictionary<string, string[]> dContainerRights = new Dictionary<string, string[]>();
            HashSet<string> listWithViewRights = new HashSet<string>();
            HashSet<string> listWithNoAcessRights = new HashSet<string>();
            try
            {
                // The cache must load this container's book rights before its four rights lists
                // are read below.
                DornenoRightsCache drc = new DornenoRightsCache(oDornenoApp);
                drc.CacheAllBookRights(iGaltaNiaContainer.ItemKey);
                // The order of these calls matters: ProcessRightsView skips any key already in
                // either set, so the first list that names a key decides whether it counts as view
                // or no access. Direct user rights are read before profile rights.
                ProcessRightsView(oDornenoApp, listWithViewRights, listWithNoAcessRights, "UserKey", drc.UserItemRights);
                ProcessRightsView(oDornenoApp, listWithViewRights, listWithNoAcessRights, "UserProfileKey", drc.UserProfileItemRights);
                ProcessRightsView(oDornenoApp, listWithViewRights, listWithNoAcessRights, "UserKey", drc.UserItemProfileRights);
                ProcessRightsView(oDornenoApp, listWithViewRights, listWithNoAcessRights, "UserProfileKey", drc.UserProfileItemProfileRights);
                // A personal book needs both a parent of "PERSONALBOOKS" (case-insensitive) and an
                // item key that starts with "PERSONAL_".
                bool bIsMyDocuments = string.Compare(iGaltaNiaContainer.ParentItem, "PERSONALBOOKS", true) == 0 && iGaltaNiaContainer.ItemKey.StartsWith("PERSONAL_");
                // A personal book with no view entries gets rights granted by
                // SetRightsForPersonalBook. That result replaces the dictionary only when recall
                // is allowed; otherwise the still empty dictionary is returned.
                if (listWithViewRights.Count == 0 & bIsMyDocuments)
                {
                    //Fix until the mandantory field is back for creating personal books
                    dContainerRights = SetRightsForPersonalBook(oDornenoApp, iGaltaNiaContainer, bAllowRecall, dContainerRights, listWithViewRights);
                }
                else if (listWithViewRights.Count == 0 && iGaltaNiaContainer.ItemKey.StartsWith("EMAIL_", System.StringComparison.OrdinalIgnoreCase))
                {
                    // check if dealing with email book
                    listWithViewRights = SetRightsForUserEmailBook(oDornenoApp, iGaltaNiaContainer);

                    // In the email branch the view set holds only the users linked to the email
                    // book and their profiles, while the no-access set from the rights lists is
                    // kept.
                    dContainerRights.Add(sContainerViewRightsKey, listWithViewRights.ToArray());
                    dContainerRights.Add(sContainerNoAcessRightsKey, listWithNoAcessRights.ToArray());
                }
                else
                {
                    // A personal book that already has view rights still gets its owner's user key
                    // added if that key is missing.
                    if (bIsMyDocuments)
                    {
                        AddUserItemKeyIfMissingForPersonalBook(oDornenoApp, iGaltaNiaContainer.ItemKey, listWithViewRights);
                    }

                    // On this path the result holds exactly two entries: the view key and the
                    // no-access key, each mapped to an array of lowercase keys.
                    dContainerRights.Add(sContainerViewRightsKey, listWithViewRights.ToArray());
                    dContainerRights[sContainerNoAcessRightsKey] = listWithNoAcessRights.ToArray();
                }
            }
            catch (Exception ex)
            {
                // If anything above throws, the dictionary is returned as built so far, which can
                // be empty.
                Trace.Write(ex);
            }

            return dContainerRights;
        }

        /// <summary>
        /// Method intended to add the user item key to the listWithViewRights if we are dealing with a personal book
        /// </summary>
        /// <param name="oDornenoApp"></param>
        /// <param name="sPersonalBookItemKey"></param>
        /// <param name="listWithViewRights"></param>
        private static void AddUserItemKeyIfMissingForPersonalBook(App oDornenoApp, string sPersonalBookItemKey, HashSet<string> listWithViewRights)
        {
            // Substring(9) drops the nine characters of the "PERSONAL_" prefix, so "PERSONAL_jdoe"
            // gives "jdoe". The caller reaches this only when that prefix has been checked, so the
            // key is long enough.
            string personalBookUserLoginName = sPersonalBookItemKey.Substring(9).Trim();
            string userItemKeyFromLoginName = oDornenoApp.User.ItemKeyFromLoginName(personalBookUserLoginName, false);

            if (!string.IsNullOrEmpty(userItemKeyFromLoginName))
            {
                // The key is lowercased because the HashSet compares case-sensitively and
                // ProcessRightsView stores lowercase keys; without this a mixed-case duplicate
                // could be added.
                userItemKeyFromLoginName = userItemKeyFromLoginName.ToLowerInvariant();

                if (!listWithViewRights.Contains(userItemKeyFromLoginName))
                {
                    listWithViewRights.Add(userItemKeyFromLoginName);
                    Trace.WriteLine($"Added missing user item key '{userItemKeyFromLoginName}' to listWithViewRights for personal book '{sPersonalBookItemKey}'.");
                }
            }
        }

        /// <summary>
        /// Gets the users of the email book and sets the rights for the book
        /// </summary>
        /// <param name="oDornenoApp"></param>
        /// <param name="iGaltaNiaContainer"></param>
        /// <returns></returns>
        private static HashSet<string> SetRightsForUserEmailBook(App oDornenoApp, IGaltaNiaContainer iGaltaNiaContainer)
        {
            HashSet<string> accessKeys = new HashSet<string>();
            try
            {
                // A null result means no linked user records, and an empty set is returned.
                string[] userInfo = iGaltaNiaContainer.GetRelItemKeys("USRINFO", false, GaltaNia.GaltaNia.ItemRelIncludeRecords.LinkedRecords);
                if (userInfo != null)
                {
                    foreach (string userItemKey in userInfo)
                    {
                        // Each linked user is added together with every profile it belongs to, all
                        // lowercased to match the keys from the other rights lists.
                        accessKeys.Add(userItemKey.ToLowerInvariant());

                        // The profile keys come back as one pipe-delimited string; empty entries
                        // are dropped, so "P1||P2|" gives P1 and P2.
                        string[] linkedUserProfiles = oDornenoApp.User.GetLinkedUserProfileKeys(userItemKey).Split(acPipe, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string userProfileKey in linkedUserProfiles)
                        {
                            accessKeys.Add(userProfileKey.ToLowerInvariant());
                        }
                    }
                }
                return accessKeys;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            // After an exception, the keys gathered before the failure are returned.
            return accessKeys;
        }


        /// <summary>
        /// Sets the rights for a user personal book
        /// </summary>
        /// <param name="oDornenoApp"></param>
        /// <param name="iGaltaNiaContainer"></param>
        /// <param name="bAllowRecall"></param>
        /// <param name="dContainerRights"></param>
        /// <param name="listWitViewRights"></param>
        /// <returns></returns>
        private static Dictionary<string, string[]> SetRightsForPersonalBook(App oDornenoApp, IGaltaNiaContainer iGaltaNiaContainer, bool bAllowRecall, Dictionary<string, string[]> dContainerRights, HashSet<string> listWitViewRights)
        {
            // Unlike AddUserItemKeyIfMissingForPersonalBook, this user name is not trimmed after
            // the prefix is removed.
            string strUser = iGaltaNiaContainer.ItemKey.Substring(9);
            // Rights are written to the container first, so that the nested GetContainerRights
            // call can read them back through a new rights cache.
            iGaltaNiaContainer.Rights.SetUserItemRights(strUser, iGaltaNiaContainer.ItemKey, 15);
            if (bAllowRecall)
            {
                // The nested call passes false, so if the book still has no view rights it comes
                // back here without recursing again.
                dContainerRights = Common.GetContainerRights(oDornenoApp, iGaltaNiaContainer, false);
            }
            else
            {
                Trace.WriteLine(string.Format("Failed to give {0} rights to my documents ({1})", strUser, iGaltaNiaContainer.ItemKey), "WARNING");
            }
            // The success message is logged only when the nested call produced entries.
            if (dContainerRights.Count > 0)
            {
                Trace.WriteLine(string.Format("Set rights for user {0} to my documents ({1})", strUser, iGaltaNiaContainer.ItemKey));
            }

            return dContainerRights;
        }

        /// <summary>
        /// Process the rights view
        /// </summary>
        /// <param name="oDornenoApp"></param>
        /// <param name="listWithViewRights"></param>
        /// <param name="listWithNoAcessRights"></param>
        /// <param name="sProperty"></param>
        /// <param name="ipuRightsList"></param>
        private static void ProcessRightsView(App oDornenoApp, HashSet<string> listWithViewRights, HashSet<string> listWithNoAcessRights, string sProperty, System.Collections.Generic.List<ItemProfileUser> ipuRightsList)
        {
            try
            {
                foreach (ItemProfileUser rightItem in ipuRightsList)
                {
                    // The property named by sProperty ("UserKey" or "UserProfileKey") is read
                    // through reflection. If it is missing, the exception ends the loop for the
                    // remaining entries in this list.
                    string strRel = DornenoGlobal.ConvertNullAndTrim(rightItem.GetType().GetProperty(sProperty).GetValue(rightItem));
                    if (!string.IsNullOrEmpty(strRel))
                    {
                        strRel = DornenoGlobal.ConvertNullAndTrim(strRel).ToLower();
                        if ((string.Compare(sProperty, "UserKey", true)) == 0)
                        {
                            // For user entries, the name is replaced by the user key returned
                            // through the out parameter, then lowercased.
                            DornenoUser.FindUserByName(oDornenoApp, strRel, out strRel);
                            strRel = strRel.ToLowerInvariant();
                        }
                        // The first classification of a key wins; later entries for the same key
                        // in any list are ignored.
                        if (!listWithViewRights.Contains(strRel) && !listWithNoAcessRights.Contains(strRel))
                        {
                            // Only an ItemRightKey of "1N" (case-insensitive) counts as no access;
                            // any other right value, including empty, grants view.
                            if (string.Compare(DornenoGlobal.ConvertNullAndTrim(rightItem.ItemRightKey), "1N", true) != 0)
                            {
                                listWithViewRights.Add(strRel);
                            }
                            else
                            {
                                listWithNoAcessRights.Add(strRel);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Turns a date filter string into an inclusive range written to the two ref parameters. On
        /// failure both keep the values the caller passed in.
        /// </summary>
        internal static void GetLowerAndUpperDateValues(string filterDateValue, ref System.DateTime dtLowerDate
         , ref System.DateTime dtUpperDate)
        {
            try
            {
                filterDateValue = filterDateValue.ToUpper();
                System.DateTime dtTempDate = DornenoGlobal.ConvertNullToDate(filterDateValue);
                
                // A nonzero time of day means an exact moment, so the lower and upper bounds are
                // equal.
                if (dtTempDate.TimeOfDay.TotalSeconds > 0) // <-- assume complete specifier when there is a time 
                {
                    dtUpperDate = dtLowerDate = dtTempDate;
                }
                else // date only...
                {
                    dtLowerDate = dtTempDate.Date;
                    bool isYear = CheckIfQueryIsYear(dtTempDate, filterDateValue.ToUpper());
                    bool bHasMonthFilter, bHasDayOfWeekFilter;
                    // StringToDate is called only for its month flag here; its returned date is
                    // not used.
                    DornenoDate.StringToDate(filterDateValue, out bHasDayOfWeekFilter, out bHasMonthFilter);
                    if (isYear)
                    {
                        // A year query such as "2020" gives the range 2020-01-01 00:00:00 to
                        // 2020-12-31 23:59:59.
                        dtUpperDate = dtLowerDate.AddYears(1).AddSeconds(-1);
                    }
                    else if (bHasMonthFilter)
                    {
                        // A month filter parsed as 2021-03-01 gives an upper bound of 2021-03-31
                        // 23:59:59, because AddMonths keeps month lengths correct.
                        dtUpperDate = dtLowerDate.AddMonths(1).AddSeconds(-1);
                    }
                    else
                    {
                        // Any other date spans one day, for example 2021-03-15 00:00:00 to
                        // 2021-03-15 23:59:59.
                        dtUpperDate = dtLowerDate.AddDays(1).AddSeconds(-1);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error in evaluating default case for date " + ex);;
            }
        }

        /// <summary>
        /// Helper method that checks if entered query is not year query (since custom date logic in FilterData function
        /// sometimes recognize year string as dd.MM.yyyy)
        /// </summary>
        /// <param name="dtParsedDate">DateTime value of the search query</param>
        /// <param name="filterDateValue">Original search query</param>
        /// <returns>True if input is for year search, otherwise False</returns>
        private static bool CheckIfQueryIsYear(DateTime dtParsedDate, string filterDateValue)
        {
            bool result = false;
            try
            {
                // True only for exactly four numeric characters that parsed to the first day of a
                // year, as "2020" does; a longer string such as "01.01.2020" fails the length
                // test.
                result = dtParsedDate.DayOfYear == 1 && filterDateValue.Length == 4 && DornenoGlobal.IsNumeric(filterDateValue) ? true : false;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return result;
        }

        /// <summary>
        /// Builds one EQUALS filter per global filter field whose type can hold the search phrase,
        /// followed by a book name filter. If the field lookup returns null, the list is empty.
        /// </summary>
        internal static List<KeyValuePair<string, Queue<EvdaBex.FilterOpEntity>>> GetListOfValidFilters(string sSearchPhrase, App oDornenoApp)
        {
            List<KeyValuePair<string, Queue<EvdaBex.FilterOpEntity>>> listGlobalFilters = new List<KeyValuePair<string, Queue<EvdaBex.FilterOpEntity>>>();
            try
            {
                App.FieldType eFieldType = App.FieldType.TEXT;
                DataTable dt = oDornenoApp.Item.GetGlobalFilterFields(sSearchPhrase, out eFieldType);
                
                if (dt != null)
                {
                    string sQcSearchPhrase = sSearchPhrase.Trim();
                    var decosfilter = new EvdaBex.DornenoFilter(oDornenoApp);
                    // The phrase is classified once, outside the loop, and each field's type is
                    // then matched against these flags.
                    bool canBeNumber = DornenoGlobal.IsNumeric(sQcSearchPhrase);
                    bool canBeDate = (DornenoGlobal.StringToDate(sQcSearchPhrase) > DateTime.MinValue);
                    bool canBeBoolean = DornenoGlobal.IsBoolean(sQcSearchPhrase);
                    foreach (DataRow fr in dt.Rows)
                    {
                        string sFieldName = DornenoGlobal.ConvertNullAndTrim(fr["FIELD"]);
                        App.FieldType eTempFieldType = App.ItemFieldType(sFieldName);
                        bool isValidGlobalFilter = false;
                        // The branches are checked in turn: a date, numeric or boolean field is
                        // used only if the phrase parses as that type, while a text field is
                        // always used. Fields of any other type are skipped.
                        if (canBeDate && eTempFieldType == App.FieldType.DATE) // Add date filter
                        {
                            isValidGlobalFilter = true;
                        }
                        else if (canBeNumber && eTempFieldType == App.FieldType.NUMERIC)// Add number filter
                        {
                            isValidGlobalFilter = true;
                        }
                        else if (canBeBoolean && eTempFieldType == App.FieldType.BOOLEAN) // Add bool filter
                        {
                            isValidGlobalFilter = true;
                        }
                        else if (eTempFieldType == App.FieldType.TEXT) // Add text only for text values
                        {
                            isValidGlobalFilter = true;
                        }

                        if (isValidGlobalFilter) // Add only if valid , the rest will be added @ BL
                        {
                            var queue = new Queue<EvdaBex.FilterOpEntity>();
                            queue.Enqueue(new EvdaBex.FilterOpEntity()
                            {
                                FilterValue = sQcSearchPhrase,
                                FilterOperation = EvdaBex.FilterOperations.EQUALS
                            });
                            // Each entry's queue holds a single EQUALS operation on the trimmed
                            // phrase, keyed by the field name trimmed and lowercased.
                            listGlobalFilters.Add(new KeyValuePair<string, Queue<EvdaBex.FilterOpEntity>>(sFieldName.Trim().ToLower(), queue));
                        }
                    }
                    // Add book name search
                    var queue2 = new Queue<EvdaBex.FilterOpEntity>();
                    queue2.Enqueue(new EvdaBex.FilterOpEntity()
                    {
                        FilterValue = sQcSearchPhrase,
                        FilterOperation = EvdaBex.FilterOperations.EQUALS
                    });
                    // The book name filter is always added last, but only when the field table was
                    // found.
                    listGlobalFilters.Add(new KeyValuePair<string, Queue<EvdaBex.FilterOpEntity>>(CustomProperties.BOOKNAME.ToLower(), queue2));
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            // After an exception, the filters added before the failure are returned.
            return listGlobalFilters;
        }

        /// <summary>
        /// Method intended to PreProcess item data
        /// </summary>
        /// <param name="di"></param>
        /// <param name="indexEntity"></param>
        internal static void PreProcessItemData(IGaltaNia di, IndexItemObject indexEntity)
        {
            try
            {
                if (di != null && indexEntity != null)
                {
                    if (indexEntity.InheritedItemValues != null && indexEntity.InheritedItemValues.Count > 0) // Uodate inherited values if any
                    {
                        foreach (var ip in indexEntity.InheritedItemValues)
                        {
                            // Inherited keys with no matching column are skipped instead of being
                            // assigned, because assigning an unknown column would throw.
                            if (di.ItemDataRow.Table.Columns.Contains(ip.Key))
                            {
                                di.ItemDataRow[ip.Key] = ip.Value;
                            }
                        }
                    }
                    // This runs after the inherited values are copied, so for a deleted item it
                    // overrides any inherited IT_PARENT_KEY. The parent is set on both the object
                    // and its data row so that the two agree.
                    if (indexEntity.MarkAsDeleted)
                    {
                        di.ParentItem = indexEntity.ContainerKey;
                        di.ItemDataRow["IT_PARENT_KEY"] = indexEntity.ContainerKey;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
    }

    /// <summary>
    /// Lowercase names of the custom fields that the search helpers use; BOOKNAME is the key of the
    /// last filter in GetListOfValidFilters.
    /// </summary>
    internal sealed class CustomProperties
    {
        internal const string AUTHORIZATIONKEYS = "authorizationkeys";
        internal const string NOAUTHORIZATIONKEYS = "noauthorizationkeys";
        internal const string ITEMPROFILEKEY = "itemprofile_key2";
        internal const string HIERARCHYPATHKEYS = "hierarchypathkeys";
        internal const string FOLDERHIERARCHYPATHKEYS = "folderhierarchypathkeys";
        internal const string MAINITEMKEY = "mainitemkey";
        internal const string ISRELATED = "isrelated";
        internal const string PENDINGITEMCONTAINERKEY = "pendingitemcontainerkey";
        internal const string MAINITEMBOOKKEY = "mainitembookkey";
        internal const string MAINITEMBOOKTYPE = "mainitembooktype";
        internal const string BOOKNAME = "bookname";
        internal const string PERSONALDOCUMENTAUTHORIZATIONKEY = "personaldocumentauthorizationkey";
        internal const string NULLVALUE = "__null__";
        internal const string SEQUENCE = "sequence";
    }
}
