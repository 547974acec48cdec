/*
 * Builds a per-book breakdown of the current search results and lets the user narrow the results
 * to one book. CollectData counts the result rows of ResultSet per book key into m_sliBookRanges,
 * then renders one clickable row per book (name, proportional bar, count), sorted by count, into
 * divBreadCrumb. A click posts back with the book key as event argument; ProcessPagePostback
 * passes it to FilterResults, which stores a filtered copy of the results in session under a new
 * key and records the filter book. When a filter book is set, ShowBookFilter adds an "all books"
 * link that rebuilds the current query string without its From parameter.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Resources;
using System.Security.Cryptography;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Dorneno;
using Dorneno.EvdaBex;
using Dorneno.TorraDex;
using Dorneno.TorraDex.FullTextControls;
using static Dorneno.TorraDex.Common;
using Dorneno.GaltaNia;
using Microsoft.Security.Application;


namespace Dorneno.TorraDex
{
    public class BookRangeCtl : Dorneno.TorraDex.FullTextControls.VisualControl
    {
        private const int MAXBOOKRANGES	=   10;
        /// <summary>
        /// Incremented once for every counted row, so after PopulateBookRanges it holds the total
        /// of all per-book counts; ValueCell scales bar widths against it.
        /// </summary>
        private int m_iMaxBookRangeValue = 0;
        /// <summary>
        /// Maps each book key to the number of included result rows that belong to it.
        /// </summary>
        private SortedList<string, int> m_sliBookRanges		= new SortedList<string, int>();
        private	string m_sTooltipText	= string.Empty;
		/// <summary>
		/// Set only by FilterResults after a filter leaves at least one row, so the "all books"
		/// link can appear only in a request that applied a filter.
		/// </summary>
		private	string m_sFilterBook	= string.Empty;
        protected System.Web.UI.WebControls.HiddenField hfSessionState;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divBreadCrumb;

        #region Event Handlers
        protected void Page_Init(object sender, EventArgs e)
        {
            // Hands the markup's hidden field to the base class as the holder of the session state
            // key.
            this.HiddenSessionStateField = hfSessionState;
        }
        public override void CollectData()
        {
            // Register startup script to refresh sessionkey (for backbutton use)
            if (!this.IsPostBack && !string.IsNullOrEmpty(this.SessionStateKey) && this.RequestIsFromSameWindow())
            {
                this.Page.ClientScript.RegisterStartupScript(typeof(BookRangeCtl), "DornenoEventScript", "DornenoEventSend(null, null, 'SetSessionStateKey', " + DornenoGlobal.JSEncodeQuoted(SessionStateKey) + ");", true);
            }
            // Order matters: ShowBookFilter checks m_sliBookRanges.Count, so the counts must exist
            // first, and the ranges table is added to divBreadCrumb before the filter link table.
            PopulateBookRanges(ResultSet);
            ShowBookRanges();
			ShowBookFilter();
        }
        #endregion

        public override string Name 
        { 
            get { return "DornenoBookRangeControl"; } 
        }
        public string TooltipText
        {
            get
            {
                // An empty value, including one set explicitly, falls back to the default text.
                if (m_sTooltipText.Length == 0)
                {
                    m_sTooltipText = "Click here to filter";
                }
                return m_sTooltipText;
            }
            set { m_sTooltipText = value; }
        }
        private void PopulateBookRanges(DataSet ds)
        {
            {
                try
                {
                    // The previous counts are cleared only when there is at least one row; with no
                    // data the list is left as it was.
                    if ((ds != null) && (ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
                    {
                        m_sliBookRanges.Clear();
                        string sKey = string.Empty;
                        int iValue = 0;
                        foreach (DataRow drItem in ds.Tables[0].Rows)
                        {
                            // Excluded rows are neither counted nor added to the total.
                            if (IsSearchResultExcluded(drItem))
                                continue;

                            iValue = 1;
                            sKey = string.Empty;
							string sBookKey = DornenoGlobal.ConvertNullAndTrim(drItem["IT_PARENT_KEY"]);
                            // BLOB and SCAN items are grouped by EXTRA_ITEM_KEYS when that column
                            // exists and is non-empty; every other row, and any row whose extra
                            // key is empty, falls back to IT_PARENT_KEY. FilterResults derives
                            // keys the same way so a clicked key matches the counted rows.
                            if (IsBlobOrScanItem(DornenoGlobal.ConvertNullAndTrim(drItem["ITEMTYPE_KEY"])) && ds.Tables[0].Columns.Contains("EXTRA_ITEM_KEYS"))
                            {
                            	sKey = DornenoGlobal.ConvertNullAndTrim(drItem["EXTRA_ITEM_KEYS"]);
                            }
                            if (sKey.Length == 0)
                            {
                            	sKey = DornenoGlobal.ConvertNullAndTrim(drItem["IT_PARENT_KEY"]);
                            }
                            if (sKey.Length >= 0)
                            {
                                if (m_sliBookRanges.ContainsKey(sKey))
                                {
                                    iValue += m_sliBookRanges[sKey];
                                }
                                m_sliBookRanges[sKey] = iValue;
                                m_iMaxBookRangeValue++;
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    System.Diagnostics.Trace.Write(exception);
                }
            }
        }
        private void ShowBookRanges()
        {
            // build table with book ranges
            HtmlTable	tblBookRanges   = new HtmlTable();
            HtmlTableRow trFilterItem   = null;
            tblBookRanges.Attributes.Add("class", "DateRangeTable");
            // Entries are "count-key" strings with the count padded to four digits, so a plain
            // string sort orders them by count, e.g. "0003-B" sorts before "0012-A".
            ArrayList			slBookRanges2 =	new	ArrayList();
            // collect count-key entries, sorted by count
            foreach (string sKey in m_sliBookRanges.Keys)
            {
            	int iBookRangeValue = DornenoGlobal.ConvertNullToInt32(m_sliBookRanges[sKey]);
                slBookRanges2.Add(iBookRangeValue.ToString("0000") + "-" + sKey);
            }
            slBookRanges2.Sort();
            String sBookRangename	= string.Empty;
            int    iValue			= 0;
            // Walking the sorted list backwards shows the highest count first; equal counts appear
            // in descending key order.
            for	(int ii= slBookRanges2.Count -1; ii >=	0; ii--)
            {
                // Splitting into at most two parts keeps book keys that themselves contain '-'
                // intact, e.g. "0002-A-1" gives "0002" and "A-1".
                string[] arrValues = slBookRanges2[ii].ToString().Split(new char[] { '-' }, 2);
                if (arrValues != null)
                {
                    if (arrValues.Length > 1)
                    {
                        sBookRangename = arrValues[1];
                        iValue = DornenoGlobal.ConvertNullToInt32(arrValues[0]);
                        trFilterItem = TableRangeTableRow(sBookRangename, iValue);
                        // Rows are dropped when any of their cells cannot be built, such as a book
                        // without a title.
                        if (trFilterItem != null)
                        {
                            tblBookRanges.Rows.Add(trFilterItem);
                        }
                    }
                }
            }
            // add tableranges to breadcrump placeholder
            divBreadCrumb.Controls.Add(tblBookRanges);
        }
        private void ShowBookFilter()
        {
		
		if (m_sliBookRanges.Count > 0 && m_sFilterBook.Length > 0)
            {
                HtmlTableRow	trFilterItem	= new HtmlTableRow();
                HtmlTableCell	tdFilterItem	= new HtmlTableCell();
                tdFilterItem.Attributes.Add("class", "BookRangeAllBooksCell");
                HtmlGenericControl linkFilterItem	= new HtmlGenericControl("div");
                string href	= string.Empty;

                // Copies every query parameter except From (compared case-insensitively),
                // URL-encoding names and values; Substring(1) then swaps the leading '&' for '?'.
                // With no other parameters the link's href stays empty.
                foreach (string sName in Page.Request.QueryString.AllKeys)
                {
                    if (string.Compare(sName, "From", true) != 0)
                    {
                        href	+= "&" + HttpUtility.UrlEncode(sName) + "=" + HttpUtility.UrlEncode(Page.Request.QueryString[sName]);
                    }
                }
                if (href.Length > 0)
                {
                    href	= "?" + href.Substring(1);
                }

                linkFilterItem.InnerHtml = "<a href='" + DornenoGlobal.HtmlAttributeEncode(href) + "'>" + GetGlobalResourceObject("SydaFen", "GraphSourceBookControl_AllBooks") + "</a>";
                tdFilterItem.Controls.Add(linkFilterItem);
                trFilterItem.Cells.Add(tdFilterItem);
                HtmlTable tblFilterItem = new HtmlTable();
                tblFilterItem.Rows.Add(trFilterItem);
                divBreadCrumb.Controls.Add(tblFilterItem );
            }
        }
        private HtmlTableRow TableRangeTableRow(string sBookKey, int iValue)
        {
            HtmlTableCell tdBookkey  = BookNameCell(sBookKey);
            HtmlTableCell tdValue = ValueCell(sBookKey, iValue);
            HtmlTableCell tdCount = CountCell(sBookKey, iValue);
            // A row needs all three cells, and its click handler passes this control's client ID
            // and the book key to the client-side filterBook function, which produces the postback
            // handled by ProcessPagePostback.
            if ((tdBookkey != null) && (tdValue != null) && (tdCount != null))
            {
                HtmlTableRow trBookRange = new HtmlTableRow();
                trBookRange.Cells.Add(tdBookkey);
                trBookRange.Cells.Add(tdValue);
                trBookRange.Cells.Add(tdCount);
                trBookRange.Attributes.Add("onclick", "filterBook(" + DornenoGlobal.JSEncodeQuoted(ClientID) + "," + DornenoGlobal.JSEncodeQuoted(sBookKey) + ");");
                return trBookRange;
			}
			return null;
		}
		private HtmlTableCell BookNameCell(string sBookKey)
        {
            // add name column
            try
            {
                // Any failure while loading the book, or an empty title, returns null and so
                // removes that book's row from the table.
                GaltaNiaContainer idecosBook = new GaltaNiaContainer(sBookKey, Common.DornenoApp);
                if (idecosBook != null)
                {
                    string s = idecosBook.Title;
                    if (s.Length > 0)
                    {
                        HtmlGenericControl divBookName = new HtmlGenericControl("div");
                        HtmlTableCell tdBookkey = new HtmlTableCell();
                        tdBookkey.Attributes.Add("class", "BookRangeDataCell");
                        divBookName.InnerText =  s;
                        // The tooltip shows the full book name and the title joined by a
                        // backslash.
                        divBookName.Attributes.Add("title", DornenoGlobal.HtmlAttributeEncode(idecosBook.FullBookName + "\\" + s));
                        tdBookkey.Controls.Add(divBookName);
                        return tdBookkey;
                    }
                }
            }
            catch
            {
            }
            return null;
        }
        private HtmlTableCell ValueCell(string sBookKey, int iValue)
        {
            // Counts of zero or less yield no cell and therefore no row.
            if (iValue > 0) // add value column
            {
                HtmlTableCell tdValue   = new HtmlTableCell();
                HtmlGenericControl divValue = new HtmlGenericControl("div");
                // Bars run from a 3% minimum to 100% for a book holding every counted row; integer
                // division, e.g. 2 of 5 rows gives 3 + 194 / 5 = 3 + 38 = 41%. The total is
                // non-zero whenever a count is positive, since each count adds to it.
                int iBookLen   = 3 + (97 * iValue / m_iMaxBookRangeValue);
                tdValue.Attributes.Add("class", "BookRangeValueCell");
                divValue.Attributes.Add("style", "width: " + iBookLen.ToString() + "%");
                divValue.Attributes.Add("title", DornenoGlobal.HtmlAttributeEncode(TooltipText));
                divValue.InnerHtml = "&nbsp; &nbsp;";
                tdValue.Controls.Add(divValue);
                return tdValue;
            }
            return null;
        }
        private HtmlTableCell CountCell(string sBookKey, int iValue)
        {
			// An empty book key also yields no cell, which drops that row.
			if ((sBookKey.Length > 0) && (iValue > 0)) // add count column
			{
				HtmlTableCell		tdCount		= new HtmlTableCell();
				HtmlGenericControl	divCount	= new HtmlGenericControl("div");

				tdCount.Attributes.Add("class", "BookRangeCountCell");
				divCount.InnerHtml	= "&nbsp;" + iValue + "&nbsp;";
				tdCount.Controls.Add(divCount);
				return tdCount;
			}
			return null;
		}
		protected override void ProcessPagePostback()
		{
		    if ((Request.Params != null))
			{
				string eventTarget		= Request.Params["__EVENTTARGET"];
				string eventArgument	= Request.Params["__EVENTARGUMENT"];

				if ((eventTarget != null) && (eventArgument != null))
				{
					// Both IDs are normalized to the same separator before comparing; Contains
					// also accepts event targets whose IDs include this control's ID.
					string	thisID	= this.ClientID.Replace(this.ClientIDSeparator, this.IdSeparator);
					if (eventTarget.Replace(this.ClientIDSeparator, this.IdSeparator).Contains(thisID))
					{
						SessionStateKey = FilterResults(eventArgument);
					}
				}
			}
		}
		private string FilterResults(string sBookKey)
		{
			string	sNewSessionstatekey	= SessionStateKey;
			try
			{
                // Filtering works on a copy, so ResultSet itself keeps all rows.
                DataSet dsFilter    = ( ResultSet == null ? null : ResultSet.Copy());
                if ((dsFilter != null) && (dsFilter.Tables.Count > 0) && (dsFilter.Tables[0].Rows.Count > 0))
				{
					// Iterating from the last row down keeps RemoveAt from shifting rows that have
					// not yet been checked.
					for (int iIndex = dsFilter.Tables[0].Rows.Count - 1; iIndex >= 0; iIndex--)
                    {
                        DataRow drItem = dsFilter.Tables[0].Rows[iIndex];
                        string	sKey = string.Empty;
                        if (IsBlobOrScanItem(DornenoGlobal.ConvertNullAndTrim(drItem["ITEMTYPE_KEY"])) && dsFilter.Tables[0].Columns.Contains("EXTRA_ITEM_KEYS"))
						{
							sKey = DornenoGlobal.ConvertNullAndTrim(drItem["EXTRA_ITEM_KEYS"]);
						}
						if (sKey.Length == 0)
                        {
                            sKey = DornenoGlobal.ConvertNullAndTrim(dsFilter.Tables[0].Rows[iIndex]["IT_PARENT_KEY"]);
                        }
						// The comparison is case-sensitive and ordinal-aware only through
						// string.Compare's default culture rules; rows whose key differs from the
						// clicked key are removed.
						if (string.Compare(sBookKey, sKey) != 0)
						{
							dsFilter.Tables[0].Rows.RemoveAt(iIndex);
						}
					}
				}
                // If no row matches, or an exception is thrown, the current session key is
                // returned unchanged and no filter book is recorded.
                if ((dsFilter != null) && (dsFilter.Tables.Count > 0) && (dsFilter.Tables[0].Rows.Count > 0))
				{
					m_sFilterBook	= sBookKey;
					// The filtered rows are stored under a freshly generated key, leaving the set
					// under the previous key untouched.
					sNewSessionstatekey	= DornenoGlobal.DornenoGetUID();
					if (HttpContext.Current.Session != null)
					{
					    HttpContext.Current.Session[sNewSessionstatekey]	= dsFilter;
					}
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
			return sNewSessionstatekey;
		}
        private bool IsBlobOrScanItem(string sItemType)
        {
            // Surrounding the type with pipes gives an exact match against the list, so "BLOB"
            // matches but "BLO" or an empty type does not.
            return ((sItemType != null) && ("|BLOB|SCAN|".IndexOf("|" + sItemType + "|") >= 0));
        }
    }
}
