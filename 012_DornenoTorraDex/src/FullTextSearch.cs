/*
 * Runs full-text searches through the application's search engine and records each one. The
 * shorter Query overloads fill in defaults: "AND", "ALL", no blob exclusion, no book keys and no
 * paging. Each one then calls the full overload. The full overload resets result state and runs
 * the query. It filters the results by user rights when enabled and writes an audit record. It
 * then saves the criteria and stores the query text as a user variable. TextSearch does similar
 * work for a structured request, but only with the external SSE engine. GetRecentlySearchedItems
 * reads the engine's search history XML. The class relies on the Application, Results and timing
 * members of BaseSearchResult.
 */
using System;
using System.Xml;
using System.Diagnostics;
using System.Collections.Generic;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.Search.Entities;
using System.Configuration;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// Implements full text queries
    /// </summary>
    public class FullTextSearch : BaseSearchResult
    {
        /// <summary>
        /// Backing field for MergeResults; it is passed to rights filtering and written into the
        /// audit XML.
        /// </summary>
        bool m_bMergeResults;

        /// <summary>
        /// Assigned only when the external SSE engine is in use; otherwise it keeps whatever an
        /// earlier call left.
        /// </summary>
        public TextSearchResult SearchResult { get; set; }

        public FullTextSearch(App app)
        {
            Application = app;
        }

        public void Query(string sFullTextQuery)
        {
            Query(sFullTextQuery, "AND");
        }

        public void Query(string sFullTextQuery, string sFormula)
        {
            Query(sFullTextQuery, sFormula, "ALL");
        }

        public void Query(string sFullTextQuery, string sFormula, string sItemTypes)
        {
            Query(sFullTextQuery, sFormula, sItemTypes, false, null, -1, -1);
        }

        /// <summary>
        /// iSkip and iTake default to -1 and are forwarded to the engine unchanged.
        /// </summary>
        public void Query(string sFullTextQuery, string sFormula, string sItemTypes, bool bExcludeBlobs, string[] saBookKeys, int iSkip = -1, int iTake = -1)
        {
            try
            {
                // The query runs only when SetStartTime returns true, while SetEndTime in the
                // finally block runs in every case.
                if (SetStartTime())
                {
                    // Reset before querying so the counts, page and timeout from a previous query
                    // do not carry over.
                    m_iResults = -1;
                    LastPage = -1;
                    m_bTimeOut = false;
                    Results = Application.SearchEngine.Query(sFullTextQuery, sFormula, sItemTypes, bExcludeBlobs, saBookKeys, iSkip, iTake);
                    if (Application.Config.UseExternalSearchEngine && Application.SearchEngine.EngineType == DornenoApp.SearchEngine.SearchEngineType.SSE)
                    {
                        SearchResult = Application.SearchEngine.SearchResult;
                    }
                    // The timeout flag is taken from the data connection after the query, so it
                    // reflects this query only.
                    TimeoutOccurred = Application.DataConn.TimeoutOccurred;
                    // When the client has disconnected, the results are dropped and no rights
                    // filtering or audit entry happens, but the criteria are still saved below.
                    if (DornenoGlobal.HttpResponseIsDisconnected())
                    {
                        Results = null;
                    }
                    else
                    {
                        // Rights filtering is skipped when the SEARCHDONTFILTERRIGHTS setting
                        // converts to true, when the external engine is used, or when there are no
                        // result tables.
                        if (!(DornenoGlobal.ConvertNullToBool(ConfigurationManager.AppSettings["SEARCHDONTFILTERRIGHTS"]) || Application.Config.UseExternalSearchEngine) 
                            && Results != null && Results.Tables.Count > 0) 
                        {
                            Application.SearchEngine.FilterOnUserRights(Results, this.MergeResults);
                        }

                        string sXML = string.Empty;
                        // The audit detail is a run of sibling elements, one per line, with no
                        // single root element.
                        sXML = "<SearchFor>" + sFullTextQuery + "</SearchFor>" + Environment.NewLine;
                        sXML += ("<SearchAs>" + sFormula + "</SearchAs>" + Environment.NewLine);
                        sXML += ("<SearchByType>" + sItemTypes + "</SearchByType>" + Environment.NewLine);
                        sXML += ("<ScansAndFiles>" + bExcludeBlobs.ToString() + "</ScansAndFiles>" + Environment.NewLine);
                        sXML += ("<CombineSimilarResults>" + MergeResults.ToString() + "</CombineSimilarResults>" + Environment.NewLine);
                        
                        string sBooks = string.Empty;
                        // For example, keys {"B1","B2"} become "B1|B2"; null or empty keys leave
                        // an empty SearchInBooks element.
                        if (saBookKeys != null && saBookKeys.Length != 0)
                        {
                            sBooks = string.Join("|", saBookKeys);
                        }
                        sXML += ("<SearchInBooks>" + sBooks + "</SearchInBooks>" + Environment.NewLine);
                        
                        Application.AuditRecord("FULLTEXT_SEARCH", App.AuditType.User, sXML);
                    }

                    SaveSearchQueryCriteria(sFullTextQuery, sFormula, sItemTypes, bExcludeBlobs, saBookKeys);

                    // Only a non-empty query text replaces the user's stored FullTextQuery
                    // variable.
                    if (sFullTextQuery.Length > 0)
                    {
                        Application.User.SetUserVar("FullTextQuery", sFullTextQuery);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is traced and leaves Results null, so callers see no results rather
                // than an exception.
                Trace.Write(ex);
                Results = null;
            }
            finally
            {
                SetEndTime();
            }
        }
        /// <summary>
        /// Returns null unless the external SSE engine is configured. Unlike Query, there is no
        /// start-time check, rights filtering or result reset. Exceptions are traced, and the
        /// method returns whatever result was obtained before the failure.
        /// </summary>
        public TextSearchResult TextSearch(TextSearchRequest textSearchRequest)
        {
            TextSearchResult textResult = null;
            try
            {
                if (Application.Config.UseExternalSearchEngine && Application.SearchEngine.EngineType == DornenoApp.SearchEngine.SearchEngineType.SSE)
                {
                    Results = Application.SearchEngine.Query(textSearchRequest);
                    textResult = SearchResult = Application.SearchEngine.SearchResult;

                    string sXML = string.Empty;
                    // For example, item types ["A","B"] give "A|B"; an empty list gives an empty
                    // string.
                    string searchItemTypeString = string.Join("|", textSearchRequest.ItemTypeList.ToArray());
                    string[] searchInBooks = textSearchRequest.ParentKeyList.ToArray();

                    sXML = "<SearchFor>" + textSearchRequest.SearchPhrase + "</SearchFor>" + Environment.NewLine;
                    // SearchAs is always written empty here, and the two elements that follow
                    // appear only when their lists have entries.
                    sXML += ("<SearchAs>" + "" + "</SearchAs>" + Environment.NewLine);
                    if (textSearchRequest.ItemTypeList.Count > 0)
                    {
                        sXML += ("<SearchByType>" + searchItemTypeString + "</SearchByType>" + Environment.NewLine);
                    }
                    if (textSearchRequest.ParentKeyList.Count > 0)
                    {
                        sXML += ("<SearchInBooks>" + String.Join("|", searchInBooks) + "</SearchInBooks>" + Environment.NewLine);
                    }

                    Application.AuditRecord("FULLTEXT_SEARCH", App.AuditType.User, sXML);

                    // Criteria are saved with formula "AND", blobs not excluded and null book
                    // keys, whatever ParentKeyList holds.
                    SaveSearchQueryCriteria(textSearchRequest.SearchPhrase, "AND", searchItemTypeString, false, null);
                    if (!string.IsNullOrEmpty(textSearchRequest.SearchPhrase))
                    {
                        Application.User.SetUserVar("FullTextQuery", textSearchRequest.SearchPhrase);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return textResult;
        }

        public bool MergeResults
        {
            get{return m_bMergeResults;}
            set{m_bMergeResults = value;}
        }

        /// <summary>
        /// The key is "decosft_" plus the CRC32 of type, underscore and text; for type "AND" and
        /// text "tax" the hashed input is "AND_tax". The same pair always yields the same key.
        /// </summary>
        public static string GetSearchResultCacheKey(string sQueryText, string sQueryType)
        {
            return "decosft_" + DornenoGlobal.DornenoCrc32(sQueryType + "_" + sQueryText).ToString();
        }

        /// <summary>
        /// Returns an empty list unless the external engine and its service client are both
        /// available.
        /// </summary>
        public List<string> GetRecentlySearchedItems()
        {
            List<string> searchedItemsList = new List<string>();
            try
            {
                if (Application.Config.UseExternalSearchEngine && Application.ExternalSearchEngineServiceClient != null)
                {
                    XmlDocument xmlDocSearchHistory = new XmlDocument();
                    // With a null resolver, the parser does not fetch external DTDs or entities.
                    xmlDocSearchHistory.XmlResolver = null;
                    string sXmlSearchHistory = Application.SearchEngine.SearchHistory;
                    if (!string.IsNullOrEmpty(sXmlSearchHistory))
                    {
                        xmlDocSearchHistory.LoadXml(sXmlSearchHistory);
                    }
                    // When no history was loaded, DocumentElement is null and the resulting
                    // exception is caught, so an empty list is returned.
                    if (xmlDocSearchHistory != null && xmlDocSearchHistory.DocumentElement.ChildNodes.Count > 0)
                    {
                        // Children are read from last to first, so the list is in reverse document
                        // order; blank entries are skipped, and duplicates are not removed.
                        for (int currentSearchItemIndex = xmlDocSearchHistory.DocumentElement.ChildNodes.Count - 1; currentSearchItemIndex >= 0; currentSearchItemIndex--)
                        {
                            // A child without a QueryText element makes the indexer return null,
                            // and the caught exception returns the items gathered so far.
                            string searchedItem = DornenoGlobal.ConvertNullAndTrim(xmlDocSearchHistory.DocumentElement.ChildNodes[currentSearchItemIndex]["QueryText"].InnerText);
                            if (!string.IsNullOrEmpty(searchedItem))
                            {
                                searchedItemsList.Add(searchedItem);
                            }
                        }

                    }


                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return searchedItemsList;
        }

    }
}
