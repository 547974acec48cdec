using System;
using System.Data;
using System.Diagnostics;
using System.Xml;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.EvdaBex.PerformanceCounters;

namespace Dorneno.TorraDex
{
	/// <summary>
	///  This class is used to executing the fulltext index, and retrieving the results of the fulltext search.
	///  It will do paging of the results.
	/// </summary>
	public class BaseSearchResult
	{
		#region Private instance variables
		private DornenoApp.App m_App;
        private DataSet m_dsResults = null;
        private bool m_bHideItemType = false;  // should the item type be hidden when the SearchResult object is displayed (default: no)
		#endregion

		#region Protected instance variables
		protected bool m_bTimeOut = false;
		#endregion

		#region Properties
		public DornenoApp.App Application { get { return m_App; } set { m_App = value; } }
		public DataSet Results { get { return m_dsResults; } set { m_dsResults = value; } }

		public int Page
		{ 
			get 
			{
				// A negative last page means the paging values have not been computed yet, so they
				// are filled in on first read.
				if (m_iLastPage < 0)
				{
					CountResults();
				}

				// The page is clamped into 1..LastPage, so a stale page number from an earlier,
				// longer result set still lands on a valid page.
				if (m_iPage > m_iLastPage)
				{
					m_iPage = m_iLastPage;
				}

				if (m_iPage < 1)
				{
					m_iPage = 1;
				}

				return m_iPage;
			} 
			set { m_iPage = value; }
		}
		public int PageSize 
		{ 
			get { return m_iPageSize; } 
			set 
			{ 
				m_iPageSize = value; 
				// A page size below 1 is raised to 1, which keeps the division in CountResults and
				// FindPage from ever dividing by zero.
				if (m_iPageSize < 1)
				{
					m_iPageSize = 1;
				}
				// Recomputes the count and the last page with the new size.
				m_iResults = -1;
				CountResults();  // make sure the paging variables are updated
			} 
		}

		public int LastPage 
		{ 
			get 
			{
				if (m_iLastPage < 0)
				{
					CountResults();
				}

				return m_iLastPage; 
			} 
			set{ m_iLastPage = value; } 
		}

		public bool TimeoutOccurred { get { return m_bTimeOut; } set { m_bTimeOut = value; } }
		#endregion

		#region Private instance variables

        /// <summary>
        /// A value of -1 marks the count as not yet computed; CountResults fills it in only once.
        /// </summary>
        protected int m_iResults = -1;
        private int m_iLastPage = -1;
        private int m_iPage = 1;
        private int m_iPageSize = 10;

		private int m_iAbstractSize = 250;	// length of the abstract for each result
		private string m_sSearchTitleField = string.Empty;	// field to use of title of the result item (example: ITEM_PART_VALUE)

        protected DateTime m_dtStartSearch = DateTime.MinValue;	// time when the search procedure was started; intended for performance measurements
        protected DateTime m_dtEndSearch = DateTime.MinValue; // time when the search procedure was finished; intended for performance measurements
		private string m_sMessage = string.Empty;

		#endregion
		
		#region Search History Constants
        private const string SEARCHQUERY_ROOT = "Queries";
        private const string SEARCHQUERY = "Query";
        private const string QUERYTEXT = "QueryText";
        private const string SEARCHMODE = "SearchMode";
        private const string FORMULANODE = "Formula";
        private const string ITEMTYPES = "ItemTypes";
        private const string EXCLUDEBLOB = "ExcludeBlob";
        private const string BOOKKEYS = "BookKeys";

        private const string SEARCHHISTORY = "_SearchHistory";
		#endregion

		#region Search Catchword

		private const string INCLUDERELATEDTERMS = "IncludeRelatedTerms";
		private const string INCLUDENARROWERTERMS = "IncludeNarrowerTerms";
		private const string MATCHALL = "MatchAll";

		#endregion

		private int m_iMinutesWait = 0;

		/// <summary>
		/// Counts the rows of the first result table and derives the last page from them. Example:
		/// 25 rows with page size 10 gives (24/10)+1 = 3; 0 rows gives (-1/10)+1 = 1, since integer
		/// division truncates toward zero.
		/// </summary>
		public int CountResults()
		{
			if (m_iResults<0)
			{
				m_iResults = 0;
				if (m_dsResults!=null && m_dsResults.Tables.Count>0)
				{
					m_iResults = m_dsResults.Tables[0].Rows.Count;
				}
				m_iLastPage = ((m_iResults-1)/m_iPageSize)+1;
			}
			return m_iResults;
		}
		
		public int AbstractSize         {get{return m_iAbstractSize;}	    set{m_iAbstractSize = value;}}
		public string SearchTitleField  {get{return m_sSearchTitleField;}   set{m_sSearchTitleField = value;}}

		public bool HideItemType
		{
			get { return m_bHideItemType; } 
			set { m_bHideItemType = value; }
		}

		public int MinutesWait  
		{
			get { return m_iMinutesWait; } 
			set { m_iMinutesWait = value;  } 
		}

		public string Message
		{
			get { return m_sMessage; }
			set { m_sMessage = value;}
		}

		/// <summary>
		/// Gets the search results. The results are based on the current value of the Page indicator.
		/// </summary>
		public DataSet GetDisplayResults()
		{
			// Page is one-based, so page 2 with size 10 starts at record 10 and covers rows
			// 10..19.
			return GetDisplayResults((Page - 1) * PageSize, PageSize);
		}
		/// <summary>
		/// Gets the search results, starting at the given record and returning at most the given number of records.
		/// </summary>
		public DataSet GetDisplayResults(int iStartRecord, int iRecordCount)
		{
			// A count of 0 means one page; a negative count is never capped below, so it returns
			// every row from the start record onward.
			if (iRecordCount == 0)
			{
				iRecordCount = PageSize;
			}

			DataSet resultSet = BuildResultDataSet();
			if (m_dsResults != null && m_dsResults.Tables.Count > 0 && m_dsResults.Tables[0].Rows.Count > 0)
			{  
				int iMaxRows = m_dsResults.Tables[0].Rows.Count;
				if (iRecordCount > 0 && iRecordCount + iStartRecord < iMaxRows)
				{
					iMaxRows = iStartRecord + iRecordCount;
				}
									
				for (int i = iStartRecord; i < iMaxRows; i++)
				{
					try
					{
						string sItemTypeKey = string.Empty;					
						
						DataRow srcRow = m_dsResults.Tables[0].Rows[i];
						DataRow resultRow = resultSet.Tables[0].NewRow();

						// The number shown is one-based: source row 0 is displayed as result 1.
						resultRow["NUMRESULT"] = i+1;  // can't simply use the autonumberfield for this, because later on we might want to sort this on another field

						resultRow["ITEM_KEY"] = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(srcRow["ITEM_KEY"]);
						
						// added for statistics
						resultRow["DATE_CREATED"] = DornenoGlobal.ConvertNullToDate(srcRow["ITEM_CREATED"]);
						resultRow["DATE_MODIFIED"] = DornenoGlobal.TimestampToDate(DornenoGlobal.ConvertNullAndTrim(srcRow["ITEM_TIMESTAMP"]));

						GaltaNiaGeneral tableItem;
						string sTitle = m_App.SearchEngine.GetSearchTitle(srcRow, out sItemTypeKey, SearchTitleField, out tableItem);
						// A title of "/" marks an item that has no title.
						if (string.Compare(sTitle, "/") == 0)
						{
							// items without a title are not displayed
							m_dsResults.Tables[0].Rows.RemoveAt(i);
							i--;
							if (iMaxRows > m_dsResults.Tables[0].Rows.Count)
							{
								iMaxRows = m_dsResults.Tables[0].Rows.Count;
							}
							m_iResults = -1;
							CountResults();
						}
						else
						{
							resultRow["TITLE"] = sTitle;
							if (!HideItemType)
							{
								resultRow["ITEMTYPE_KEY"] = sItemTypeKey;
							}
							else
							{
								resultRow["ITEMTYPE_KEY"] = string.Empty;
							}

							// When the found row cannot supply an abstract, the row of the related
							// item returned by GetSearchTitle is used instead.
							if ( tableItem != null && !SearchEngine.CanBeUsedForAbstract(srcRow))
							{
								srcRow = tableItem.ItemDataRow;
							}

							string sAbstract = m_App.SearchEngine.GetAbstract(srcRow);
							// Abstracts longer than AbstractSize are cut and marked. Example: with
							// 250, a 300-character text becomes its first 250 characters plus "
							// ...".
							if (sAbstract.Length > AbstractSize)
							{
								sAbstract = sAbstract.Substring(0, AbstractSize) + " ...";
							}
							// The abstract is HTML-encoded here because it is shown as page text.
							resultRow["ABSTRACT"] = System.Web.HttpUtility.HtmlEncode(sAbstract);

							resultSet.Tables[0].Rows.Add(resultRow);
						}
					}
					catch
					{
						
					}
				}
				return resultSet;
			}
			return null;
		}

		/// <summary>
		/// Returns the one-based page holding the item with the given key, using the current order
		/// of the rows. Example: row index 23 with page size 10 gives page 3. Returns 0 when the
		/// key is not found or there are no results.
		/// </summary>
		public int FindPage(string sItemKey)
		{
			int iPage = 0;
			try
			{
				if (m_dsResults != null && m_dsResults.Tables.Count > 0)
				{
					int i = 0;
					foreach (DataRow row in m_dsResults.Tables[0].Rows)
					{
						if (string.Compare(sItemKey, row["ITEM_KEY"].ToString()) == 0)
						{
							iPage = (i / m_iPageSize) + 1;  // recalculate the page number where this item is. Since the results might be sorted differently
							break;
						}
						i++;
					}
				}
			}
			catch {}
			return iPage;
		}


		private DataSet BuildResultDataSet()
		{
			DataSet dsResult = new DataSet("RESULTS");
			
			DataTable tblResults = dsResult.Tables.Add();

			// NUMRESULT is set explicitly for each row, so its auto-increment value is
			// overwritten.
			DataColumn col = new DataColumn();
			col.ColumnName = "NUMRESULT";
			col.AutoIncrement = true;
			col.DataType = typeof(int);
			tblResults.Columns.Add(col);

			col = new DataColumn();
			col.ColumnName = "ITEM_KEY";
			col.DataType = typeof(string);
			tblResults.Columns.Add(col);

			col = new DataColumn();
			col.ColumnName = "TITLE";
			col.DataType = typeof(string);
			tblResults.Columns.Add(col);

			col = new DataColumn();
			col.ColumnName = "ITEMTYPE_KEY";
			col.DataType = typeof(string);
			tblResults.Columns.Add(col);
							
			col = new DataColumn();
			col.ColumnName = "ABSTRACT";
			col.DataType = typeof(string);
			tblResults.Columns.Add(col);

			col = new DataColumn();
			col.ColumnName = "DATE_CREATED";
			col.DataType = typeof(System.DateTime);
			tblResults.Columns.Add(col);

			col = new DataColumn();
			col.ColumnName = "DATE_MODIFIED";
			col.DataType = typeof(System.DateTime);
			tblResults.Columns.Add(col);

			return dsResult;
		}


		/// <summary>
		/// This method should be run at the start of the FullText search. This method will check if there is already a search going on,
		/// and if so, it will block new search function
		/// </summary>
		protected bool SetStartTime()
		{
			try
			{				
				MinutesWait = 0;
				Message = string.Empty;

				// The user variable holds "host|timestamp" of a running search, and is empty when
				// no search is running.
				string sSFStart = Application.User.GetUserVar(Application.User.UserName, "FTSEARCHRUNNING", string.Empty, false);
				if (sSFStart.Length > 0)
				{
					string[] saVars = sSFStart.Split('|');
					if (saVars.Length>1)
					{
						DateTime dtSFStart = DornenoGlobal.TimestampToDate(saVars[1]);
						DateTime dtNow = DateTime.Now;
						// A running marker older than 5 minutes is ignored, so a search that never
						// finished does not block the user forever.
						if (dtSFStart > dtNow.AddMinutes(-5)) // if search is running time-out at 5 minutes
						{
							// Remaining minutes are counted from whole elapsed minutes. Example:
							// started 2.7 minutes ago gives 5 - 2 = 3; started 4.5 minutes ago
							// gives 1, which selects the singular message.
							MinutesWait = 5 - Convert.ToInt32(Math.Floor(dtNow.Subtract(dtSFStart).TotalMinutes));
							if (MinutesWait >= 1)
							{
								// display search running msg
								Message = this.Application.LoadString((MinutesWait==1) ? "FTSEARCH_RUNNING1" : "FTSEARCH_RUNNING");
								// In the message, %1 is replaced by the host that started the
								// running search and %2 by the minutes to wait.
								Message = Message.Replace("%1", saVars[0]).Replace("%2", MinutesWait.ToString());
								return false;
							}
						}

						// if the search process has been idle for more than 5 minutes we will run this too
						// and assume that we can get a free search result slot
					}						
				}

				// The end time is reset so that SetEndTime reports the counters exactly once for
				// this search.
				m_dtStartSearch = DateTime.Now;
				m_dtEndSearch = DateTime.MinValue;
				
				if (System.Web.HttpContext.Current != null && System.Web.HttpContext.Current.Request != null)  // Can be null if run from the SearchTester
				{
					Application.User.SetUserVar("FTSEARCHRUNNING", System.Web.HttpContext.Current.Request.UserHostName + "|" + DornenoGlobal.TimestampString());
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return true;
		}


		/// <summary>
		/// Method to use in all FullText Search methods of SearchResult to stop searching and update counters.
		/// </summary>
		protected void SetEndTime()
		{
			try
			{
				// Counters are submitted only for a started search that has not been ended yet, so
				// a repeated call, for example from GetSearchDuration, does not count the same
				// search twice.
				if (m_dtEndSearch == DateTime.MinValue && m_dtStartSearch != DateTime.MinValue)
				{
					m_dtEndSearch = DateTime.Now;
					TimeSpan tsDuration = m_dtEndSearch.Subtract(m_dtStartSearch);
				
					m_App.Performance.IncrementPerformanceCounter(DornenoPerformanceCounterType.DECOSPERFCNTR_FTS_SEARCH_COMPLETED);
					m_App.Performance.SubmitTimespanToPerformanceCounter(DornenoPerformanceCounterType.DECOSPERFCNTR_FTS_SEARCH_DURATION, tsDuration);

				}

				// The running marker is cleared even when no start time was recorded, which
				// unblocks further searches for the user.
				Application.User.SetUserVar("FTSEARCHRUNNING", string.Empty);
				MinutesWait = 0;
				Message = string.Empty;
			}
			catch(Exception ex)
			{
				Trace.Write(ex);
			}
		}

		#region Public Methods

		/// <summary>
		/// Ends the search if it is still open, which also clears the running marker, and then
		/// returns the elapsed time.
		/// </summary>
		public TimeSpan GetSearchDuration()
		{
			try
			{
				SetEndTime();
				return m_dtEndSearch.Subtract(m_dtStartSearch);
			}
			catch{}
			return TimeSpan.Zero;
		}

		#endregion
		
		
		#region SaveSearchQueryCriteria

		public bool SaveSearchQueryCriteria(string sQueryText, string sFormula, string sItemTypes, bool bExcludeBlobs, string[] saBookKeys)
		{
			bool bReturn = false;

			Common.SearchMode sMode = Common.GetSelectedSearchMode(this.Application);

			if (sQueryText.Length > 0)
			{
				try
				{
					int i = 0;
					string sValue = string.Empty;
					
					XmlDocument oXmlDoc = new XmlDocument();
					oXmlDoc.LoadXml("<" + SEARCHQUERY_ROOT + " />");

					XmlNode oSearchNode = oXmlDoc.CreateElement(SEARCHQUERY);
					Common.AddXMLAttribute(SEARCHMODE, sMode.ToString().ToUpper(), oXmlDoc, oSearchNode);
										
					XmlNode node = oXmlDoc.CreateElement(QUERYTEXT);
					node.InnerText = sQueryText;
					oSearchNode.AppendChild(node);

					sValue = sFormula;
					XmlNode oFormulaNode = oXmlDoc.CreateElement(FORMULANODE);
					// The formula is checked as a whole word between "|" delimiters, so partial
					// words and an empty formula are not matched and fall back to AND.
					if ("|AND|OR|EXACT|FORMULA|".IndexOf("|" + sFormula + "|") < 0)
					{
						sValue = "AND";
					}
					oFormulaNode.InnerText = sValue;
					oSearchNode.AppendChild(oFormulaNode);

					XmlNode oNode = oXmlDoc.CreateElement(EXCLUDEBLOB);
					oNode.InnerXml = DornenoGlobal.XmlEncode(bExcludeBlobs == false ? "0" : "1");
					oSearchNode.AppendChild(oNode);

					if (saBookKeys != null)
					{
						XmlNode oBooksNode = oXmlDoc.CreateElement(BOOKKEYS);

						// Empty or null book keys are skipped; the others are joined with commas.
						for (i = 0; i < saBookKeys.Length; i++)
						{
							if (saBookKeys[i] != null && saBookKeys[i].Length > 0)
							{
								oBooksNode.InnerText += oBooksNode.InnerText.Length > 0 ? "," + saBookKeys[i] : saBookKeys[i];
							}
						}
						oSearchNode.AppendChild(oBooksNode);
					}
					m_App.SearchEngine.SearchHistory = GetUpdatedSearchQuery(oSearchNode);

					bReturn = true;
				}
				catch(Exception ex)
				{
					Trace.WriteLine(ex);
					bReturn = false;
				}
			}
			return bReturn;
		}

		public bool SaveCatchwordSearchCriteria(string[] saCatchwords, bool bIncludeNarrowerTerms, bool bIncludeRelatedTerms, bool bMatchAll, string sBookItemKeys)
		{
			bool bReturn = false;
			string sQueryText = string.Empty;


			try
			{ 
				// Returns false and stores nothing when there are no catchwords or they join to an
				// empty text.
				if (saCatchwords.Length > 0)
				{
					sQueryText = Common.GetStringFromArray(saCatchwords);

					if (sQueryText.Length > 0)
					{
						XmlDocument oXmlDoc = new XmlDocument();
						oXmlDoc.LoadXml("<" + SEARCHQUERY_ROOT + " />");
						
						XmlNode oCatchwordSearchNode = oXmlDoc.CreateElement(SEARCHQUERY);
						Common.AddXMLAttribute(SEARCHMODE, Common.SearchMode.CatchwordSearch.ToString().ToUpper(), oXmlDoc, oCatchwordSearchNode);
					
						XmlNode oQueryTextNode = oXmlDoc.CreateElement(QUERYTEXT);
						oQueryTextNode.InnerText = sQueryText;
						oCatchwordSearchNode.AppendChild(oQueryTextNode);

						XmlNode oIncludeNarrowerTermsNode = oXmlDoc.CreateElement(INCLUDENARROWERTERMS);
						oIncludeNarrowerTermsNode.InnerText = DornenoGlobal.XmlEncode(bIncludeNarrowerTerms == false ? "0" : "1");
						oCatchwordSearchNode.AppendChild(oIncludeNarrowerTermsNode);

						XmlNode oIncludeRelatedTermsNode = oXmlDoc.CreateElement(INCLUDERELATEDTERMS);
						oIncludeRelatedTermsNode.InnerText = DornenoGlobal.XmlEncode(bIncludeRelatedTerms == false ? "0" : "1");
						oCatchwordSearchNode.AppendChild(oIncludeRelatedTermsNode);

						XmlNode oMatchAllNode = oXmlDoc.CreateElement(MATCHALL);
						oMatchAllNode.InnerText = DornenoGlobal.XmlEncode(bMatchAll == false ? "0" : "1");
						oCatchwordSearchNode.AppendChild(oMatchAllNode);
						
						XmlNode oBooksNode = oXmlDoc.CreateElement(BOOKKEYS);
						oBooksNode.InnerText = DornenoGlobal.XmlEncode(sBookItemKeys);
						oCatchwordSearchNode.AppendChild(oBooksNode);
						
						
						m_App.SearchEngine.SearchHistory = GetUpdatedSearchQuery(oCatchwordSearchNode);

						bReturn = true;
					}
				}
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex);
				bReturn = false;
			}
			return bReturn;
		}

		#endregion  // SaveSearchQueryCriteria


		#region Private methods

		/// <summary>
		/// Returns a document that has a root element whenever loading succeeds; an empty stored
		/// history gets a fresh "Queries" root.
		/// </summary>
		private XmlDocument LoadSearchHistory()
		{
			XmlDocument oXmlDoc = new XmlDocument();
			try
			{
				string sXml = m_App.SearchEngine.SearchHistory;
				if (sXml.Length>0)
				{
					oXmlDoc.LoadXml(sXml);
				}

				if (oXmlDoc.DocumentElement==null)
				{	
					oXmlDoc.LoadXml("<" + SEARCHQUERY_ROOT + " />");
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return oXmlDoc;
		}

        /// <summary>
        /// Appends the searchquery with the given XML string and correct the searchquery list so it
        /// will never contain more the the given Config.MaxSearchQueriesInHistory setting.
        /// </summary>
		private string GetUpdatedSearchQuery(XmlNode xnCurrentQuery)
		{
			string sReturn = string.Empty;
			try
			{
				XmlDocument oQueryRoot = LoadSearchHistory();

				// if query exists then remove it first
				int iCounter = 0;
				// A query identical to a stored one (compared case-insensitively on its whole XML)
				// is removed so that it is appended again as the newest entry and never appears
				// twice.
				for (iCounter = 0; iCounter < oQueryRoot.DocumentElement.ChildNodes.Count; iCounter++)
				{
					if (string.Compare(oQueryRoot.DocumentElement.ChildNodes[iCounter].OuterXml,xnCurrentQuery.OuterXml,true) == 0)
					{
						oQueryRoot.DocumentElement.RemoveChild(oQueryRoot.DocumentElement.ChildNodes[iCounter]);
						break;
					}
				}

				oQueryRoot.DocumentElement.AppendChild(oQueryRoot.ImportNode(xnCurrentQuery, true));

				// Loop through the history items and remove the oldest redundant items.
				int iMaxQueries = Application.Config.MaxSearchQueriesInHistory;
				// The oldest entries sit first and are trimmed from the front. Example: with a
				// maximum of 10 and 11 entries, only the first entry is dropped.
				while (oQueryRoot.DocumentElement.ChildNodes.Count > iMaxQueries)
				{
					XmlNode xnItem = oQueryRoot.DocumentElement.ChildNodes[0];
					oQueryRoot.DocumentElement.RemoveChild(xnItem);
				}
				// Returns an empty string if any step fails, and that empty value is then stored
				// as the history.
				sReturn = oQueryRoot.OuterXml;
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return sReturn;
		}
	
		#endregion
    }
}
