/*
 * Renders one page of full-text search results as a table of links, each with a title, an abstract
 * and an optional thumbnail, with two pagination controls kept in step above and below it. With
 * the external search engine, GetResultDataView queries for just the current page and sets the
 * page counts itself, and the page number travels between requests through hidden fields that
 * Page_Init reads back. Otherwise the base control's filtered result set is paged locally, and
 * ShowPagination, called from CollectData, sets the counts. Page_PreRender calls ShowData and then
 * InitPaginationControl, and a page change from dpcBottom_PageNumberChanged reaches the client
 * through PostBackScriptBlock.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Diagnostics;
#region Dorneno Libraries
using Dorneno.TorraDex.FullTextControls;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.Search;
using Dorneno.Search.Entities;
using Dorneno.Search.Enums;
#endregion

namespace Dorneno.TorraDex
{
	public class DornenoSearchResults : VisualControl
	{
		private DornenoApp.App m_app;
		private string m_sSearchTitleField = String.Empty;
		private string m_sItemCountText = String.Empty;
		private string m_sItemLink = String.Empty;
		private string m_sItemTarget = String.Empty;
		private string m_sClientScript = String.Empty;

		/// <summary>
		/// -1 marks the page size as not yet read; MaxRows fills it from the user's list page size
		/// on first access.
		/// </summary>
		private int m_iMaxRows = -1;

		// A db number, indicating the current page number of the data displayed
		private int m_iPageNumber = 1;

		// A variable containing the total number of pages in the resultset
		private int m_iPageCount = -1;

		// The Visual controls on this page:
		protected System.Web.UI.HtmlControls.HtmlTable tblSearchResults;
		protected DornenoPaginationControl dpcTop;
		protected System.Web.UI.WebControls.Label lblElapsedMilliseconds;
		protected System.Web.UI.WebControls.Label lblItemCount;
		protected System.Web.UI.HtmlControls.HtmlTableRow trDidYouMean;
		protected System.Web.UI.WebControls.Label lblDidYouMean;
		protected System.Web.UI.WebControls.HyperLink hlSuggestSimilar;
		protected System.Web.UI.WebControls.Panel pnlSearchResults;
		protected DornenoPaginationControl dpcBottom;
		protected System.Web.UI.WebControls.HiddenField hdnSearchResultsPageNumber;
		protected System.Web.UI.WebControls.HiddenField hdnSearchResultsPageCount;

		/// <summary>
		/// Set by GetResultDataView only in external-engine mode; its TotalRecords then stands in
		/// for the row count of the returned view, which holds a single page.
		/// </summary>
		private TextSearchResult SearchResult { get; set; }

		private DornenoApp.App DornenoApp
		{
			get
			{
				if (m_app == null)
				{
					m_app = Common.DornenoApp;
				}
				return m_app;
			}
		}

		public string SearchTitleField
		{
			get
			{
				return m_sSearchTitleField;
			}
			set
			{
				m_sSearchTitleField = value;
			}
		}
		/// <summary>
		/// Has no setter, so the page size always comes from the user's ListPageSize, read once per
		/// control instance.
		/// </summary>
		public int MaxRows 
		{ 
			get
			{
				if (m_iMaxRows == -1)
				{
					m_iMaxRows = this.DornenoApp.User.ListPageSize;	
				}
				return m_iMaxRows;
			}
		}

		/// <summary>
		/// The search result item target. Default is a new window
		/// Options: _blank, _top
		/// </summary>
		public string ItemTarget
		{
			get
			{
				// An empty value, including one set explicitly, falls back to "_blank" on the next
				// read.
				if (m_sItemTarget.Length == 0)
				{
					m_sItemTarget = "_blank";
				}
				return m_sItemTarget;
			}
			set
			{
				m_sItemTarget = value;
			}
		}
		public string ItemLink
		{
			get
			{
				// ShowData replaces the "%1" placeholder with an item key, or a parent key, when
				// it builds each result link.
				if (m_sItemLink.Length == 0)
				{
					m_sItemLink = this.DornenoApp.Config.ItemPageShortUrl + "%1";
				}
				return m_sItemLink; 
			}
			set { m_sItemLink = value; }
		}

		/// <summary>
		/// Template for the count label, where "%1", "%2" and "%3" become the first shown record,
		/// the last shown record and the total; page 3 of 25 records at 10 rows gives 21, 25 and
		/// 25.
		/// </summary>
		public string ItemCountText
		{
			get { return m_sItemCountText; }
			set { m_sItemCountText = value; }
		}
		protected void Page_Init(Object sender, EventArgs e)
		{
			if (this.DornenoApp.Config.UseExternalSearchEngine)
			{
                // Pagination state is restored here from this control's own hidden fields instead;
                // their posted names are the control's ClientID plus "$" and the field ID.
                this.dpcBottom.RestorePaginationFromHiddenField = this.dpcTop.RestorePaginationFromHiddenField = false;
				if (this.IsPostBack)
				{
					int iTemp = DornenoGlobal.ConvertNullToInt32(Request.Form[this.ClientID + "$hdnSearchResultsPageCount"]);
					// A converted value of -1 leaves the pagination controls at their existing
					// values.
					if (iTemp != -1)
					{
						this.dpcBottom.PageCount = this.dpcTop.PageCount = iTemp;
					}
					int iPage = DornenoGlobal.ConvertNullToInt32(Request.Form[this.ClientID + "$hdnSearchResultsPageNumber"]);
					if (iPage != -1)
					{
                        // Setting m_iPageNumber here lets Page_PreRender render the posted page.
                        this.m_iPageNumber = this.dpcBottom.PageNumber = this.dpcTop.PageNumber = iPage;
					}
				}
			}

		}
		protected override void Page_PreRender(System.Object sender, System.EventArgs e)
		{
			base.Page_PreRender(sender, e);
			bool bSpecialHandlingRequired = false;
			// dpcBottom_PageNumberChanged stores the ID of the control that fired a page change;
			// both branches render the current page and then sync the pagination controls.
			if (this.ViewState["PaginationControl_ID"] != null)
			{
				if (String.Compare(this.ViewState["PaginationControl_ID"].ToString(), "dpcBottom", true) == 0)
				{
					// ShowData has to run first, because in external mode GetResultDataView sets
					// dpcBottom.PageCount, which InitPaginationControl then copies to dpcTop.
					this.ShowData(this.m_iPageNumber);
					InitPaginationControl();
					bSpecialHandlingRequired = true;
				}
			}
			if (!bSpecialHandlingRequired)
			{
				this.ShowData(this.m_iPageNumber);
				InitPaginationControl();
			}
		}
		private void InitPaginationControl()
		{
			// For page 3 at 10 rows this gives records 21 to 30; the last number is not capped at
			// the total.
			this.dpcBottom.FirstRecordNumber = (m_iPageNumber - 1) * MaxRows + 1;
			this.dpcBottom.LastRecordNumber = dpcBottom.FirstRecordNumber - 1 + MaxRows;
			this.dpcTop.PageCount = this.dpcBottom.PageCount; 
			this.dpcTop.PageNumber = this.m_iPageNumber;
			this.dpcBottom.PageNumber = this.m_iPageNumber;
		}
				#region Override Implementation

		public override string Name
		{
			get { return "DornenoSearchResults"; }
		}
		public override string Description
		{
			get { return "Shows the results in table format";}
		}
		public override void CollectData()
		{
			this.ShowPagination();
		}
		private void ShowData(int iPage)
		{
			string sItem = string.Empty;
			string sItemKey = string.Empty;
			string sAbstract = string.Empty;
			string sCss = string.Empty;
			string sHref = string.Empty;
			DornenoApp.App app = this.DornenoApp;
			// Null when the query fails or no result set exists; in that case only the count label
			// is hidden and an empty table is added.
			DataView dataView = this.GetResultDataView(iPage);

			HtmlTable tbl = new HtmlTable();
			tbl.ID = "tblSearchResultData";
			tbl.Style.Add("height", "100%");
			// Zero-based index of the first row of this page in a locally paged view, e.g. 20 for
			// page 3 at 10 rows.
			int SearchResultIndex = (iPage - 1) * MaxRows;

			if (dataView != null)
			{
				this.lblItemCount.Visible = false;
				this.lblItemCount.Visible = true;
				string sItemCountText = this.ItemCountText;

				int iRecordCount = 0;
				if (this.DornenoApp.Config.UseExternalSearchEngine && (this.SearchResult != null))
				{
					iRecordCount = this.SearchResult.TotalRecords;
				}
				else
				{
					iRecordCount = dataView.Count;
				}
				// Capped at the total so that the last page reads, for instance, 21 to 25 rather
				// than 21 to 30.
				int iLastIndex = SearchResultIndex + MaxRows;
				if (iLastIndex > iRecordCount)
				{
					iLastIndex = iRecordCount;
				}

				sItemCountText = sItemCountText.Replace("%1", (SearchResultIndex + 1).ToString());
				sItemCountText = sItemCountText.Replace("%2", iLastIndex.ToString());
				sItemCountText = sItemCountText.Replace("%3", iRecordCount.ToString());
				this.lblItemCount.Visible = true;
				this.lblItemCount.Text = DornenoGlobal.HtmlEncode(sItemCountText);
				this.lblElapsedMilliseconds.Visible = false;


				if (this.DornenoApp.Config.UseExternalSearchEngine)
				{
					this.trDidYouMean.Visible = false;
					if (iRecordCount > 0)
					{
						this.lblElapsedMilliseconds.Visible = true;
						this.lblElapsedMilliseconds.Text = String.Format("About {0} results ({1} milliseconds)", iRecordCount, app.SearchEngine.ElapsedMilliseconds);
					}
					else
					{
						// With zero results the external service is asked for a similar phrase. It
						// is offered as a link that re-requests this URL with SuggestSimilar, and
						// GetResultDataView then adopts that phrase as the stored query.
						string sSearchPhrase = this.DornenoApp.User.GetUserVar("FullTextQuery");
						string sSuggestSimilar = app.ExternalSearchEngineServiceClient.SuggestSimilar(new SuggestSimilarRequest { SearchPhrase = sSearchPhrase }).SuggestSimilar;
						if (!String.IsNullOrEmpty(sSuggestSimilar))
						{
							this.trDidYouMean.Visible = true;
							this.lblDidYouMean.Text = this.DornenoApp.LoadString("DIDYOUMEAN");
							this.hlSuggestSimilar.NavigateUrl = this.Request.Url.AbsoluteUri + "&SuggestSimilar=" + HttpUtility.UrlEncode(sSuggestSimilar);
							this.hlSuggestSimilar.Text = sSuggestSimilar;
						}
					}
					// The external view already holds only this page's rows, so the loop has to
					// start at its first row.
					SearchResultIndex = 0;
				}

				// We need an item for itemtypedefinition and retrieving the internal itemtype names
				GaltaNiaGeneral item = new GaltaNiaGeneral();
				// Reused for every row whose key resolves to no object, only to load that item's
				// data row for the abstract.
				item.Application = app;

				// Stops after MaxRows rows or at the end of the view, whichever comes first.
				for (int i = SearchResultIndex; i < SearchResultIndex + MaxRows && i < dataView.Count; i++)
				{
					// A failure on one row is traced and that row is skipped; the rest of the page
					// still renders.
					try
					{
						DataRow dr = dataView[i].Row;
						sItemKey = app.SearchEngine.GetItemKey(dr);
						if (sItemKey.Length > 0)
						{
							string sUrlPartNormal = this.GetAdditionalUrlFromResultRow(dr);
							string sParentItemKey = string.Empty;

							string sItemType = string.Empty;
							// Reads the type from the row when the column exists, which saves a
							// lookup by key.
							if (dr.Table.Columns.Contains("ITEMTYPE_KEY"))
								sItemType = DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY"]).ToUpper();
							else
								sItemType = app.Item.GetItemType(sItemKey);

							sItem = string.Empty;
							IGaltaNia galtaNia = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, app, sItemType);
							// When no object resolves, the title stays empty and the row is left
							// out of the table below.
							if (galtaNia != null)
							{
								if (galtaNia is IGaltaNiaWFLinkInstance)
								{
									sItem = DornenoGlobal.ConvertNullAndTrim(galtaNia.ItemDataRow["TEXT9"]);
								}
								else
								{
									sItem = galtaNia.GetActItemReference();
								}
								// With a maximum of 50, for example, a 60-character title becomes
								// its first 50 characters plus "...".
								if (sItem.Length > app.Config.MaxLengthOfSearchTitle)
								{
									sItem = sItem.Substring(0, app.Config.MaxLengthOfSearchTitle) + "...";
								}

								// The item type's display string has '&' removed, is passed
								// through PCase and is appended in parentheses.
								string sSimplifiedItemType = new DornenoString(app, "ITEMTYPE", "ITEMTYPE_KEY", sItemType).ToString().Replace("&", string.Empty);
								if (!string.IsNullOrEmpty(sSimplifiedItemType))
								{
									sItem = sItem + " (" + DornenoGlobal.PCase(sSimplifiedItemType) + ")";
								}
							}

							// The pipe delimiters make this an exact match, so a type such as
							// "TAB" does not match "TABS". These types link to their parent item
							// instead of to themselves.
							if ("|SCAN|TABS|".IndexOf("|" + sItemType + "|") >= 0)
							{
								if (dr.Table.Columns.Contains("IT_PARENT_KEY"))
									sParentItemKey = DornenoGlobal.ConvertNullAndTrim(dr["IT_PARENT_KEY"]);
								else
									sParentItemKey = app.Item.GetItemParent(sItemKey);

								sHref = ItemLink.Replace("%1", sParentItemKey);
							}
							else if ("|ACTIVITY|WORKFLOWLINKINSTANCE|".IndexOf("|" + sItemType + "|") >= 0)
							{
								// Changes the link only when ItemLink contains "/item.aspx".
								sHref = ItemLink.Replace("/item.aspx", "/DornenoPendingItem.aspx");
								sHref = sHref.Replace("%1", sItemKey);
							}
							else
							{
								sHref = ItemLink.Replace("%1", sItemKey);
							}

							bool useExternalSearchEngine = app.Config.UseExternalSearchEngine &&
							                               app.Config.ExternalSearchEngine ==
							                               ExternalSearchEngineType.Empolis;
							//  	Empolis handles very different with the itemabstract.
							//  	The itemabstract value will only retrieve the highlights.
							//  	To make sure the original itemabstract is retrieved, the item will be retrieved from the Dorneno database
							if (!SearchEngine.CanBeUsedForAbstract(dr) || useExternalSearchEngine)
							{
								// Replaces the search row with the item's own data row, so
								// GetAbstract reads the stored abstract text.
								if (galtaNia == null)
								{
									item.ItemKey = sItemKey;
									dr = ((GaltaNia.GaltaNia) item).ItemDataRow;
								}
								else
								{
									dr = galtaNia.ItemDataRow;
								}
							}
							sAbstract = app.SearchEngine.GetAbstract(dr, "HighlightClass");
							if (!String.IsNullOrEmpty(sUrlPartNormal))
							{
								sHref = sHref + "&" + sUrlPartNormal;
							}
							if (sItem.Length > 0)
							{
								HtmlTableRow row = new HtmlTableRow();
								HtmlTableCell cell = new HtmlTableCell();
								cell.Controls.Add(this.AddResult(sItem, sItemKey, sItemType, sAbstract, sHref));
								row.Cells.Add(cell);
								tbl.Controls.Add(row);
							}
						}
					}
					catch (Exception ex)
					{
						System.Diagnostics.Trace.WriteLine(ex);
					}
				}
			}
			else
			{
				this.lblItemCount.Visible = false;
			}

			// The table is added even when it has no rows.
			this.pnlSearchResults.Controls.Add(tbl);
		}
		private DataView GetResultDataView(int iPage)
		{
			// Stays null if the query throws or returns no SearchResult.
			DataView result = null;
			try
			{
				DornenoApp.App app = this.DornenoApp;
				if (app.Config.UseExternalSearchEngine)
				{
					string sSearchPhrase = this.DornenoApp.User.GetUserVar("FullTextQuery");

					var suggest = DornenoGlobal.ConvertNullAndTrim(Request.QueryString["SuggestSimilar"]);
					// Adopts the suggested phrase only when it differs from the stored query,
					// ignoring case, and saves it so that later pages keep using it.
					if (!String.IsNullOrEmpty(suggest) && String.Compare(sSearchPhrase, suggest, true) != 0)
					{
						this.DornenoApp.User.SetUserVar("FullTextQuery", suggest);
						sSearchPhrase = suggest;
					}

					FullTextSearch fulltextSearch = new FullTextSearch(app);
					// Skips MaxRows*(page-1) records and asks for MaxRows more; on page 3 at 10
					// rows that means skipping 20 records and fetching 10.
					fulltextSearch.Query(sSearchPhrase, "AND", "ALL", false, null, this.MaxRows * (iPage - 1), MaxRows);
					this.SearchResult = fulltextSearch.SearchResult;
					if (this.SearchResult != null)
					{
						// Ceiling division: 25 records at 10 rows gives 24/10+1 = 3 pages, and 0
						// records gives 1 page because -1/10 truncates to 0.
						this.dpcTop.PageCount = ((this.SearchResult.TotalRecords - 1) / MaxRows) + 1;
						this.dpcTop.Visible = true;
						this.dpcBottom.Visible = true;
						this.m_iPageCount = this.dpcBottom.PageCount = this.dpcTop.PageCount;
						// Stored so that Page_Init can restore the page count on the next
						// postback.
						this.hdnSearchResultsPageCount.Value = DornenoGlobal.ConvertNullAndTrim(this.m_iPageCount);
						result = fulltextSearch.Results.Tables[0].DefaultView;
					}
				}
				else
				{
					result = base.FilteredResultSet;
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
			return result;
		}
		/// <summary>
		/// Returns "TAB=DOCUMENT" when the row's extra item type is exactly "TABS". It adds
		/// "&amp;FOLDERTABKEY=" and the extra key when that key is a single key (no '|') whose own
		/// type is also TABS. Otherwise, or on any error, it returns an empty string.
		/// </summary>
		private string GetAdditionalUrlFromResultRow(DataRow dr)
		{
			string sResult = string.Empty;
			try
			{
				if (dr.Table.Columns.Contains("EXTRA_ITEM_KEYS") && dr.Table.Columns.Contains("EXTRA_ITEMTYPE_KEY") &&
				    string.Compare(DornenoGlobal.ConvertNullAndTrim(dr["EXTRA_ITEMTYPE_KEY"]), "TABS") == 0)
				{
					sResult = "TAB=DOCUMENT";
					string sExtraItemKey = DornenoGlobal.ConvertNullAndTrim(dr["EXTRA_ITEM_KEYS"]);
					if (!String.IsNullOrEmpty(sExtraItemKey) && sExtraItemKey.IndexOf("|") == -1 &&
					    string.Compare(this.DornenoApp.Item.GetItemType(sExtraItemKey), "TABS") == 0)
					{
						sResult = sResult + "&FOLDERTABKEY=" + sExtraItemKey;
					}
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
			return sResult;
		}
		/// <summary>
		/// Builds a nested table with a title row and an abstract row, both linking to sHref. With
		/// thumbnails enabled, a cell spanning both rows holds a linked Thumbnail.aspx image. An
		/// exception leaves the table as it was built up to that point.
		/// </summary>
		private HtmlTable AddResult(string sTitle, string sItemKey, string sItemType, string sAbstract, string sHref)
		{
			HtmlTable tbl = new HtmlTable();
			HtmlTableRow row;
			HtmlTableCell cell;
			HtmlTableCell cellThumbnail = null;
			try
			{
				HtmlAnchor aLink;
				DornenoApp.App app = this.DornenoApp;
				if (app.User.ShowThumbnailInFulltextResult)
				{
					HtmlImage htmlImage;
					// Blob items show themselves and documents show their first blob; every other
					// type, and a document without blobs, uses "NOTAVAILABLE".
					string sBlobKey = "NOTAVAILABLE";
					string sDb = app.Item.GetItemType(sItemKey).ToUpper();
					if (string.Compare(sDb, "BLOB") == 0)
					{
						sBlobKey = sItemKey;
					}
					else if (string.Compare(sDb, "DOCUMENT") == 0)
					{
						sBlobKey = new GaltaNiaDocument(sItemKey, this.DornenoApp).GetFirstBlobKey();
						if (sBlobKey.Length == 0)
						{
							sBlobKey = "NOTAVAILABLE";
						}
					}

					htmlImage = new HtmlImage();
					htmlImage.Src = "Thumbnail.aspx?B=" + sBlobKey;
					htmlImage.Attributes.Add("class", "img_thumbnail");

					aLink = this.CreateAnchorLink(app, sHref, string.Empty, string.Empty, string.Empty, string.Empty);
					aLink.Controls.Add(htmlImage);
					cellThumbnail = new HtmlTableCell ();
					cellThumbnail.RowSpan = 2;
					cellThumbnail.Controls.Add(aLink);
				}

				if (!app.User.CanViewTabletUI)
					tbl.Style.Add("width", "100%");
				tbl.Style.Add("padding-left", "1px");

				cell = new HtmlTableCell();
				row = new HtmlTableRow();
				cell.Attributes.Add("class", "SearchTitleCell");
				aLink = this.CreateAnchorLink(app, sHref, sTitle, "SearchTitle", string.Empty, sTitle);

				if (cellThumbnail != null)
				{
					row.Controls.Add(cellThumbnail);
				}

                cell.Controls.Add(aLink);
				row.Controls.Add(cell);
				tbl.Controls.Add(row);

				cell = new HtmlTableCell();
				row = new HtmlTableRow();
				cell.Attributes.Add("class", "SearchAbstractCell");
				// The abstract goes in as inner HTML so that the highlight markup from GetAbstract
				// renders, while the title goes in as text.
				aLink = this.CreateAnchorLink(app, sHref, string.Empty, "SearchAbstract", sAbstract, string.Empty);
				cell.Controls.Add(aLink);
				row.Controls.Add(cell);
				tbl.Controls.Add(row);
			}
			catch
			{
			}
			return tbl;
		}
		/// <summary>
		/// In the tablet UI the link becomes a javascript call to showpopup with no target;
		/// otherwise it opens in ItemTarget. Empty title, class or content arguments leave those
		/// attributes unset.
		/// </summary>
		private HtmlAnchor CreateAnchorLink(DornenoApp.App app, string sHref, string sTitle, string sCssClass, string sInnerHtml, string sInnerText)
		{
			HtmlAnchor aLink = new HtmlAnchor();
			if (app.User.CanViewTabletUI)
			{
				sHref = "javascript:showpopup('" + sHref + "', '', '1', '1', 'scrolling=auto', true)";
			}
			else
			{
				aLink.Target = this.ItemTarget;
			}
			aLink.HRef = sHref;
			if (!String.IsNullOrEmpty(sTitle))
			{
				aLink.Title = sTitle;
			}
			if (!String.IsNullOrEmpty(sCssClass))
			{
				aLink.Attributes.Add("class", sCssClass);
			}
			if (!String.IsNullOrEmpty(sInnerHtml))
			{
				aLink.InnerHtml = sInnerHtml;
			}
			if (!String.IsNullOrEmpty(sInnerText))
			{
				aLink.InnerText = sInnerText;
			}
			return aLink;
		}
		private void ShowPagination()
		{
			DataView dv = base.FilteredResultSet;
			// Solr results use previous/next navigation only.
			if (this.DornenoApp.SearchEngine.EngineType == SearchEngine.SearchEngineType.Solr)
			{
				dpcBottom.Layout = DornenoPaginationControl.PaginationLayout.ShowPreviousNext;
				dpcTop.Layout = dpcBottom.Layout;
			}
			// In external mode, GetResultDataView sets the page counts instead.
			if (dv != null && !this.DornenoApp.Config.UseExternalSearchEngine)
			{
				dpcTop.PageCount = ((dv.Count - 1) / MaxRows) + 1;
				dpcTop.Visible = true;
				dpcBottom.Visible = true;
				dpcBottom.PageCount = dpcTop.PageCount;
			}
		}

        #region Page Methods

		public override string PostBackScriptBlock
		{
			get
			{
				// Holds the page-change script once dpcBottom_PageNumberChanged has run; otherwise
				// the base block is used.
				if (m_sClientScript.Length > 0)
				{
					return m_sClientScript;
				}
				else
					return base.PostBackScriptBlock;
			}
		}

        #endregion

		protected void dpcBottom_PageNumberChanged(object sender, int iNewPage)
		{
			// A repeated event for the current page changes nothing.
			if (this.m_iPageNumber != iNewPage)
			{
				this.m_iPageNumber = iNewPage;
				this.hdnSearchResultsPageNumber.Value = DornenoGlobal.ConvertNullAndTrim(this.m_iPageNumber);
				// Read in Page_PreRender to see which pagination control fired.
				this.ViewState["PaginationControl_ID"] = ((DornenoPaginationControl)sender).ID;
				// Sends a SetPageNumber event with the new page number to the client-side handler.
				this.m_sClientScript = "DornenoEventSend(null, null, 'SetPageNumber', '" + iNewPage + "');\r\n";
				this.m_sClientScript += "\r\n";
			}
		}

        public string ClientScript
        {
            get
            {
                return this.m_sClientScript;
            }
        }
	}
	#endregion
}
