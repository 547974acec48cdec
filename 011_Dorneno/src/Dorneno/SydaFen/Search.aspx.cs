namespace Dorneno.SydaFen
{
    using Dorneno.EvdaBex;
    using Dorneno.GaltaNia;
    using Dorneno.TorraDex;
    using Dorneno.Search.Entities;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Linq;
    using System.Text;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    public class Search : DornenoBasePage
    {
        #region Members

        /// <summary>
        /// Current 1-based page; starts at 1 on each request and is replaced from
        /// hdnSearchResultsPageNumber in ProcessPagePostback.
        /// </summary>
        private int PageNumber = 1;
        /// <summary>
        /// Total page count, read from hdnSearchResultsPageCount on postback and recomputed by
        /// CalculateAndSetPageVariables; -1 until one of those runs.
        /// </summary>
        private int PageCount = -1;
        /// <summary>
        /// Query text for this request; while it is empty, OnPageNumberChanged and the paging
        /// branch of ProcessPagePostback do nothing.
        /// </summary>
        private string SearchQuery=string.Empty;
        #region ModofiedControls

        protected System.Web.UI.HtmlControls.HtmlIframe ifrmsearchspa;
        private string PostBackControlName=string.Empty;
        private string ItemLink=string.Empty;
        private string ClientScriptString=string.Empty;
        /// <summary>
        /// Session key of the cached local-engine DataSet; the same key with "Query" appended holds
        /// the "itemType|query" string that the cached set belongs to.
        /// </summary>
        private const string RESULTSESSIONKEY = "SearchResult";
        /// <summary>
        /// Total hits of the current query as set by ShowData; stays 0 on a request where no search
        /// ran.
        /// </summary>
        private int RecordCount;
        private int PageLastRecordNumber;
        /// <summary>
        /// First and last 1-based record numbers of the shown page, computed in
        /// CalculateAndSetPageVariables and handed to dpcBottom.
        /// </summary>
        private int PageFirstRecordNumber;
        /// <summary>
        /// Item type of the selected tab, taken from hdnSelectedItemType; empty or "all" means no
        /// item-type filter.
        /// </summary>
        private string SelectedItemType=string.Empty;
        protected DornenoScriptManager smsearch;
        protected HtmlGenericControl divHeader;
        protected HtmlGenericControl divSearchInputs;
        protected HtmlGenericControl divSearchBox;
        protected TextBox txtSearchQuery;
        protected AjaxControlToolkit.AutoCompleteExtender aceFulltextSearch;
        protected HtmlGenericControl divSearchBtn;
        protected Button btnSearch;
        protected HtmlGenericControl divContent;
        protected HtmlGenericControl divRecentSearches;
        protected HtmlGenericControl divRecentSearchesTitle;
        protected Label lblRecentSearchesHeader;
        protected HtmlGenericControl divRecentSearchesList;
        protected HtmlGenericControl ulRecentSearches;
        protected HtmlGenericControl divTabs;
        protected Table tblItemTypes;
        protected TableRow trItemTypes;
        protected HiddenField hdnSearchResultsPageNumber;
        protected HiddenField hdnSearchResultsPageCount;
        protected HiddenField hdnSelectedItemType;
        protected HtmlGenericControl divRepeater;
        protected Repeater rptrResults;
        protected DornenoPaginationControl dpcBottom;
        protected HtmlGenericControl divFooter;
        protected HtmlGenericControl divContentSPA;
        #endregion ModofiedControls

        /// <summary>
        /// Search results
        /// </summary>
        private TextSearchResult m_tsResults { get; set; }

        #endregion Members

        #region Constant

        /// <summary>
        /// Fixed page size of 10 rows, used both as the row count asked of the search and in all
        /// page arithmetic.
        /// </summary>
        private int PageSize
        {
            get { return 10; }
        }
        #endregion Constant

        protected override void OnPreInit(EventArgs e)
        {
            Dorneno.TorraDex.Common.SetWaplMasterPage(this, typeof(DornenoMaster53));
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Background.js");
            // The mode is chosen in PreInit, before the page builds its content; SPA mode hides
            // the server-side header, content and footer and lets the iframe handle the search.
            if (Common.DornenoApp.Config.FeatureEnabled(Dorneno.DornenoApp.Feature.EufSchemaCompetence, null))
            {
                divContent.Visible = false;
                divHeader.Visible = false;
                divFooter.Visible = false;
                string queryStringParameter = Request.QueryString["q"];
                string searchUrl = "spa/index.html#/searchaspx/";
                // The raw "q" value is URL-encoded and appended after the hash route, so q=budget
                // gives the iframe source spa/index.html#/searchaspx/budget.
                ifrmsearchspa.Attributes["src"] = searchUrl + Dorneno.EvdaBex.DornenoGlobal.UrlEncode(queryStringParameter,true);
            }
            else
            {
                // In server-side mode the iframe container is hidden and the page's own client
                // script is included instead.
                this.divContentSPA.Visible = false;
                Common.IncludeJSFile(this.Page, "aspx.search.js");
            }

			base.OnPreInit(e);
		}

		/// <summary>
		/// Does nothing in SPA mode; all of the server-side search setup below is skipped then.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
        {
            if (!Common.DornenoApp.Config.FeatureEnabled(Dorneno.DornenoApp.Feature.EufSchemaCompetence, null))
            {
                SetFulltextSearchProperties();

                this.dpcBottom.Layout = DornenoPaginationControl.PaginationLayout.TR;
                // The click handler is attached on every request; ASP.NET raises the button's
                // click after Page_Load, so ProcessPagePostback has already restored page state
                // before btnSearch_Click starts a new search at page 1.
                this.btnSearch.Click += new System.EventHandler(btnSearch_Click);
                // The tabs are dynamic controls, so they are recreated on every request, postbacks
                // included, before SetSelectedTab looks them up by ID.
                LoadTabs();
                if (IsPostBack == true)
                {
                    // On postback the query comes from the posted text box, which the paging in
                    // ProcessPagePostback requires to be non-empty.
                    SearchQuery = this.txtSearchQuery.Text;

                    ProcessPagePostback();
                }
                else
                {
                    string sQueryString = Request.QueryString["q"];

                    if (!string.IsNullOrEmpty(sQueryString))
                    {
                        // On a first request with ?q=..., the text box is filled so that
                        // ExecuteSearchQuery, which reads the box, searches for that value.
                        this.txtSearchQuery.Text = sQueryString;

                        ExecuteSearchQuery();

                        // Runs after the search so the selected tab is marked and the header class
                        // applied; a GET request has no __EVENTTARGET, so no paging step follows.
                        ProcessPagePostback();
                    }

                    // Focus script is registered only on the first request; the text box client ID
                    // is JS-encoded and quoted before being put into the script.
                    Page.ClientScript.RegisterStartupScript(typeof(Search), "SetFocus", "var txtSearchBox = document.getElementById(" + DornenoGlobal.JSEncodeQuoted(this.txtSearchQuery.ClientID) + "); if (txtSearchBox) txtSearchBox.focus();", true);

                }
            }
        }

        /// <summary>
        /// Builds the tab row in a fixed order: All, then Case when configured, then one tab per
        /// root item type, then File and the pending-items tab.
        /// </summary>
        private void LoadTabs()
        {
            try
            {

                AddAllResultsTab();

                // The Case tab needs both a ZtcRootBookKey and the external search engine;
                // GetBookKeysArray uses the same root key to limit a Case search.
                if (!string.IsNullOrEmpty(this.DornenoApp.Config.ZtcRootBookKey) && this.DornenoApp.Config.UseExternalSearchEngine)
                {
                    AddCasesTab();
                }

                // RootItemTypes is pipe-separated; empty entries, as in the middle of "A||B",
                // produce no tab.
                string[] rootItemTypesArray = this.DornenoApp.Item.RootItemTypes.Split('|');

                for (int j = 0; j < rootItemTypesArray.Length; j++)
                {
                    string itemType = rootItemTypesArray[j];

                    if (!string.IsNullOrEmpty(itemType))
                    {
                        TableCell cellTab = new TableCell();
                        SetTabsPropertiesAndAddControl(cellTab, itemType);
                    }
                }
                AddFilesTab();
                AddWorkflowLinkInstanceTab();
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
            }
        }

        /// <summary>
        /// Adds the pending-items tab; like the other Add*Tab helpers it only passes a fixed tab
        /// text to SetTabsPropertiesAndAddControl and traces any exception.
        /// </summary>
        private void AddWorkflowLinkInstanceTab()
        {
            try
            {
                TableCell cellTab = new TableCell();
                this.SetTabsPropertiesAndAddControl(cellTab, "workflowlinkinstance");
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
            }
        }


        private void AddFilesTab()
        {
            try
            {
                TableCell cellTab = new TableCell();
                SetTabsPropertiesAndAddControl(cellTab, "File");
            }
            catch(Exception ex)
            {
                Trace.Write(ex.ToString());
            }
        }

        /// <summary>
        /// The tab text "Case" later becomes the search item type, which GetBookKeysArray compares
        /// to "case" without regard to case.
        /// </summary>
        private void AddCasesTab()
        {
            try
            {
                TableCell cellTab = new TableCell();
                SetTabsPropertiesAndAddControl(cellTab, "Case");

            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
            }
        }
        private void AddAllResultsTab()
        {
            try
            {
                TableCell cellTab = new TableCell();
                SetTabsPropertiesAndAddControl(cellTab, "All");
            }
            catch(Exception ex)
            {
                Trace.Write(ex.ToString());
            }
        }

        /// <summary>
        /// Builds one tab cell and appends it to trItemTypes; a null cell or empty text adds
        /// nothing.
        /// </summary>
        private void SetTabsPropertiesAndAddControl(TableCell cellTab, string sTabsText)
        {
            try
            {
                if (cellTab != null && !string.IsNullOrEmpty(sTabsText))
                {
             
                    // An ID such as "cellFileTab" is what SetSelectedTab searches for, so the item
                    // type stored in hdnSelectedItemType has to match the text passed here.
                    cellTab.ID = "cell" + sTabsText + "Tab";
                    // Clicks are handled on the client by searchSelectedTab; the All tab gets no
                    // data-itemType attribute, every other tab does.
                    cellTab.Attributes.Add("onclick", "searchSelectedTab(this,event)");
                    cellTab.CssClass = "ItemtypeTab";

                    switch (sTabsText.ToLower())
                    {
                        // Text is HTML-encoded here because TableCell.Text is written to the
                        // output as it is.
                        case "all": cellTab.Text = DornenoGlobal.HtmlEncode(this.DornenoApp.LoadString("SEARCH_ALLTABTEXT"));
                            break;

                        case "case": cellTab.Text = DornenoGlobal.HtmlEncode(this.DornenoApp.LoadString("SEARCH_CASESTABTEXT"));
                            cellTab.Attributes.Add("data-itemType", sTabsText);
                            break;

                        case "file": cellTab.Text = DornenoGlobal.HtmlEncode(this.DornenoApp.LoadString("SEARCH_FILETABTEXT"));
                            cellTab.Attributes.Add("data-itemType", sTabsText);
                            break;
                        case "workflowlinkinstance": cellTab.Text = DornenoGlobal.HtmlEncode(this.DornenoApp.LoadString("MENU_PENDINGITEMS"));
                            cellTab.Attributes.Add("data-itemType", sTabsText);
                            break;
                        default:

                            // Root item types use their plural name from the ITEMTYPE string table
                            // with every ampersand removed, so "A&B" becomes "AB", and then pass
                            // it through FirstUpper.
                            string dorneno = this.DornenoApp.GetDornenoStringFromTable("ITEMTYPE", sTabsText, "PLURAL").Replace("&", string.Empty);
                            string sBookText = DornenoGlobal.FirstUpper(dorneno);

                            cellTab.Text = DornenoGlobal.HtmlEncode(sBookText);
                            cellTab.Attributes.Add("data-itemType", sTabsText);
                            break;


                    }

                    // Cells are appended in call order, so the visible order of tabs follows
                    // LoadTabs.
                    trItemTypes.Controls.Add(cellTab);
                }

            }
            catch(Exception ex)
            {
                Trace.Write(ex.ToString());
            }
        }



        /// <summary>
        /// Restores the selected tab and paging state posted back in the hidden fields, then moves
        /// one page forward or back when a pagination button caused the postback.
        /// </summary>
        private void ProcessPagePostback()
        {
            RemoveMarginToSearchBox();

            // Must run before any ShowData in this method, because ShowData filters the search by
            // SelectedItemType.
            SetSelectedItemType();

            // A hidden-field value of "-1" is read as 0; so a stored "-1" followed by a next click
            // yields page 1.
            PageNumber = DornenoGlobal.ConvertNullToInt32(hdnSearchResultsPageNumber.Value != "-1" ? hdnSearchResultsPageNumber.Value : "0");
            PageCount = DornenoGlobal.ConvertNullToInt32(hdnSearchResultsPageCount.Value != "-1" ? hdnSearchResultsPageCount.Value : "0");

            // __EVENTTARGET names the control that raised a __doPostBack postback; it is empty for
            // a plain submit button such as btnSearch.
            PostBackControlName = DornenoGlobal.ConvertNullAndTrim(Request.Form["__EVENTTARGET"]);

            try
            {
                if (!string.IsNullOrEmpty(PostBackControlName) && !string.IsNullOrEmpty(SearchQuery))
                {
                    int currentPage = PageNumber;

                    // The test is lower-cased and needs the button name after position 0, as
                    // inside a naming-container path; a value that starts with the name does not
                    // match.
                    if (PostBackControlName.ToLower().IndexOf("pnlnextbutton") > 0)
                    {
                        // Goes through SetPageNumber and OnPageNumberChanged to ShowData; with
                        // page 2 stored, next shows page 3 by calling ShowData(20, 10).
                        SetPageNumber(currentPage + 1);
                    }
                    else if (PostBackControlName.ToLower().IndexOf("pnlpreviousbutton") > 0)
                    {
                        // The new number is not compared with 1 or PageCount here.
                        SetPageNumber(currentPage - 1);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
            }
        }

        private void SetSelectedItemType()
        {
            try
            {
                // An empty hidden field leaves SelectedItemType empty, which selects the All tab
                // and searches all item types.
                SelectedItemType = DornenoGlobal.ConvertNullAndTrim(!string.IsNullOrEmpty(hdnSelectedItemType.Value) ? hdnSelectedItemType.Value : string.Empty);

                SetSelectedTab();
            }
            catch(Exception ex)
            {
                Trace.Write(ex.ToString());
            }
        }

        /// <summary>
        /// Makes the tab row visible and gives the selected cell the "selectedItemtypeTab" class;
        /// an empty item type or "all" in any letter case selects cellAllTab.
        /// </summary>
        private void SetSelectedTab()
        {
            try
            {
                divTabs.Visible = true;

                if (!string.IsNullOrEmpty(SelectedItemType) && string.Compare(SelectedItemType, "all", true) != 0)
                {
                    string sTabId = "cell" + SelectedItemType + "Tab";
                    
                    TableCell hgTab = divTabs.FindControl(sTabId) as TableCell;
                    hgTab.CssClass = "selectedItemtypeTab";
                  
                }
                else
                {
                    TableCell hgTab = divTabs.FindControl("cellAllTab") as TableCell;
                    hgTab.CssClass = "selectedItemtypeTab";
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
            }
        }

        private void HidePaginationControl()
        {
            try
            {
                dpcBottom.Visible = false;
            }
            catch(Exception ex)
            {
                Trace.Write(ex.ToString());
            }
        }

        private void ShowPaginationControl()

        {
            try
            {
                dpcBottom.Visible = true;
            }
            catch(Exception ex)
            {
                Trace.Write(ex.ToString());
            }
        }


        /// <summary>
        /// Entry point for page changes; exceptions from the new search are traced, not rethrown.
        /// </summary>
        internal void SetPageNumber(int iNewPage)
        {
            try
            {
                OnPageNumberChanged(this, iNewPage);
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Starts a new search for the text box value at page 1 and shows the tabs and pagination
        /// only when they apply.
        /// </summary>
        private void ExecuteSearchQuery()
        {
            try
            {
                SearchQuery = txtSearchQuery.Text;
                PageNumber = 1;

                if (!string.IsNullOrEmpty(SearchQuery))
                {
                    // Requests rows 0 to 9; ShowData also sets RecordCount, which the next check
                    // reads.
                    ShowData(0, PageSize);
                    
                    if (RecordCount > 0)
                    {
                        ShowPaginationControl();
                    }
                    else
                    {
                        HidePaginationControl();
                    }

                    ShowTabs();

                }
                else
                {
                    // An empty query hides tabs and pagination and binds nothing.
                    HideTabs();

                    HidePaginationControl();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Any click on the search button restarts the search from the first page, whatever page
        /// was shown before.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            ExecuteSearchQuery();
        }


        private void HideTabs()
        {
            try
            {
                divTabs.Visible = false;
            }
            catch(Exception ex)
            {
                Trace.Write(ex.ToString());
            }
        }

        private void ShowTabs()
        {
            try
            {
                divTabs.Visible = true;
            }
            catch(Exception ex)
            {
                Trace.Write(ex.ToString());
            }
        }

        private void SetMarginToSearchBox()
        {
            try
            {
                divHeader.Attributes.Remove("class");
                // Header class used when no search has been processed; RemoveMarginToSearchBox
                // switches it back to "divHeader".
                divHeader.Attributes.Add("class", "col_12 last divHeaderEmpty");
            }
            catch(Exception ex)
            {
                Trace.Write(ex.ToString());
            }
        }

        private void RemoveMarginToSearchBox()
        {
            try
            {
                divHeader.Attributes.Remove("class");
                // Applied by ProcessPagePostback on every postback and after a search from the
                // query string.
                divHeader.Attributes.Add("class", "col_12 last divHeader");
            }
            catch(Exception ex)
            {
                Trace.Write(ex.ToString());
            }
        }

        private void ShowResultsControlAndTime()
        {
            try
            {
                // The repeater's first child is its header item when a header template exists; the
                // label is looked up there and hidden.
                Label lblSearchResults = (rptrResults.Controls[0].FindControl("lblElapsedMilliseconds") as Label);

                if (lblSearchResults != null)
                {
                    lblSearchResults.Visible = false;
                }
            }
            catch(Exception ex)
            {
                Trace.Write(ex.ToString());
            }
        }

        private void HideResultsControlAndTime()
        {
            try
            {
                // The repeater has no child items until it has been data-bound, hence the count
                // check before indexing.
                if (rptrResults.Controls.Count > 0 && rptrResults.Controls[0] != null)
                {
                    Label lblSearchResults = (rptrResults.Controls[0].FindControl("lblElapsedMilliseconds") as Label); 

                    if (lblSearchResults != null)
                    {
                        lblSearchResults.Text = string.Empty;
                        lblSearchResults.Visible = false;
                    }
                }
            }
            catch(Exception ex)
            {
                Trace.Write(ex.ToString());
            }
        }
        private void ClearResultsCountAndTime()
        {
            try
            {
                // Empties the count label's text but leaves its visibility as it is.
                Label lblSearchResultsDetail = (rptrResults.Controls[0].FindControl("lblElapsedMilliseconds") as Label);

                if (lblSearchResultsDetail != null)
                {
                    lblSearchResultsDetail.Text = string.Empty;
                }
            }
            catch(Exception ex)
            {
                Trace.Write(ex.ToString());
            }
        }

        /// <summary>
        /// Sends header, data rows and footer of rptrResults to their setup methods; separator and
        /// pager items are left alone.
        /// </summary>
        protected void repStatus_ItemDataBound(Object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Header)
            {
                SetResultsCountAndEllapsedTime(e);
            }
            else if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                SetSearchResultsProperties(e);
            }
            else if (e.Item.ItemType == ListItemType.Footer)
            {
                SetFooterProperties(e);
            }
        }

        /// <summary>
        /// Shows the empty-data block in the footer when a non-empty query found nothing, and hides
        /// it otherwise.
        /// </summary>
        private void SetFooterProperties(RepeaterItemEventArgs e)
        {
            try
            {
                HtmlContainerControl divEmptyData = e.Item.FindControl("divEmptyData") as HtmlContainerControl;

                if (RecordCount < 1 && !string.IsNullOrEmpty(SearchQuery))
                {

                    divEmptyData.Visible = true;


                    Label lblFooter = e.Item.FindControl("lblEmptyData") as Label;
                    string noResultsText = this.DornenoApp.LoadString("SEARCH_NORESULTSTEXT");

                    // An error reported by the search replaces the standard no-results text.
                    if (!string.IsNullOrEmpty(m_tsResults.ErrorDescription))
                    {
                        noResultsText = m_tsResults.ErrorDescription;
                    }

                    lblFooter.Text = DornenoGlobal.HtmlEncode(noResultsText);

                    // The suggestion is only asked for when SelectedItemType is empty; a value of
                    // "all" skips it.
                    if (string.IsNullOrEmpty(SelectedItemType) && this.DornenoApp.Config.UseExternalSearchEngine)
                    {
                        SetDidYouMeanText(e, lblFooter);
                    }
                   
                }
                else
                {
                    divEmptyData.Visible = false;
                }
            }
            catch(Exception ex)
            {
                Trace.Write(ex.ToString());
            }
           
        }

        /// <summary>
        /// Asks the external engine for a similar phrase to the current query and shows it in the
        /// footer as a clickable suggestion.
        /// </summary>
        private void SetDidYouMeanText(RepeaterItemEventArgs e, Label lblFooter)
        {
            try
            {
                SuggestSimilarResult srSuggestSimilarResult = this.DornenoApp.ExternalSearchEngineServiceClient.SuggestSimilar(new SuggestSimilarRequest { SearchPhrase = SearchQuery });

                if (!string.IsNullOrEmpty(srSuggestSimilarResult.ErrorDescription))
                {
                    // An error from the suggest call overwrites the footer text; a suggestion is
                    // only shown when there is no error.
                    lblFooter.Text = DornenoGlobal.HtmlEncode(srSuggestSimilarResult.ErrorDescription);
                }
                else if (!string.IsNullOrEmpty(srSuggestSimilarResult.SuggestSimilar))
                {
                    Label lblDidYouoMean = e.Item.FindControl("lblDidYouMean") as Label;

                    HyperLink hlSimilarWords = e.Item.FindControl("hlSuggestSimilar") as HyperLink;

                    lblDidYouoMean.Text = DornenoGlobal.HtmlEncode(this.DornenoApp.LoadString("DIDYOUMEAN"));
                    hlSimilarWords.Text = DornenoGlobal.HtmlEncode(srSuggestSimilarResult.SuggestSimilar);
                    // The suggestion link is handled on the client by SearchDidYouMeanText.
                    hlSimilarWords.Attributes.Add("onclick", "SearchDidYouMeanText(this,event)");
                }
            }
            catch(Exception ex)
            {
                Trace.Write(ex.ToString());
            }
        }

        /// <summary>
        /// Fills one result row: loads the hit as an item, picks subject and location columns by
        /// item type, builds links, icon and abstract.
        /// </summary>
        private void SetSearchResultsProperties(RepeaterItemEventArgs e)
        {
            try
            {
                // DataItem is a DataRow because ShowData binds an IEnumerable<DataRow>.
                DataRow r = (e.Item.DataItem as DataRow);

                SearchResultItem ctlSearchItem = ((e.Item.FindControl("FulltextSearchResult1")) as SearchResultItem);

                if (ctlSearchItem != null)
                {
                    string sItemKey = this.DornenoApp.SearchEngine.GetItemKey(r);
                    string sItemType = string.Empty;

                    // Item type comes from the ITEMTYPE_KEY column, upper-cased, when the result
                    // table has one; otherwise it is looked up from the item key.
                    if(r.Table.Columns.Contains("ITEMTYPE_KEY"))
                    {
                        sItemType= DornenoGlobal.ConvertNullAndTrim(r["ITEMTYPE_KEY"]).ToUpper();
                    }
                    else
                    {
                        sItemType = this.DornenoApp.Item.GetItemType(sItemKey);
                    }

                    IGaltaNia idiSearchResult = GaltaNia.GetIGaltaNiaFromKey(sItemKey, this.DornenoApp, sItemType);

                    // A SCAN hit is replaced by its parent item loaded as BLOB, and everything
                    // below then uses the parent's data and the BLOB rules.
                    if (string.Compare(sItemType, "SCAN", true) == 0)
                    {
                        //Replace the Searched Scan with its Divider
                        idiSearchResult = GaltaNia.GetIGaltaNiaFromKey(idiSearchResult.ParentItem, this.DornenoApp, "BLOB");

                        //Change the ItemType to BLOB
                        sItemType = "BLOB";

                    }

                    // When the item or its data row cannot be loaded, the row's controls are left
                    // as the template renders them.
                    if (idiSearchResult != null && idiSearchResult.ItemDataRow !=null)
                    {
                        string sSubject = string.Empty;

                        string sItemLocation = string.Empty;

                        string sOnClick=string.Empty;

                        // Subject and location columns per type: BLOB uses SUBJECT2 and
                        // IT_SEQUENCE, ADDRESS COMPANY, CONTACT SURNAME, FOLDER SUBJECT1 and MARK,
                        // WORKFLOWLINKINSTANCE SUBJECT1 and TEXT9, any other type SUBJECT1 and
                        // IT_SEQUENCE.
                        switch (sItemType.ToUpper())
                        {
                            case "BLOB":
                                sSubject = DornenoGlobal.ConvertNullAndTrim(idiSearchResult.ItemDataRow["SUBJECT2"]);
                                sItemLocation = DornenoGlobal.ConvertNullAndTrim(idiSearchResult.ItemDataRow["IT_SEQUENCE"]);
                                // Only BLOB gets a separate icon click target, built with the
                                // second argument true; other types reuse sItemLink for the icon.
                                sOnClick = Common.GetUrlForSearchResultItem(idiSearchResult, true);
                                break;

                            case "ADDRESS":
                                sSubject = DornenoGlobal.ConvertNullAndTrim(idiSearchResult.ItemDataRow["COMPANY"]);
                                sItemLocation = DornenoGlobal.ConvertNullAndTrim(idiSearchResult.ItemDataRow["IT_SEQUENCE"]);
                                break;

                            case "CONTACT":
                                sSubject = DornenoGlobal.ConvertNullAndTrim(idiSearchResult.ItemDataRow["SURNAME"]);
                                sItemLocation = DornenoGlobal.ConvertNullAndTrim(idiSearchResult.ItemDataRow["IT_SEQUENCE"]);
                                break;

                            case "FOLDER":
                                sSubject = DornenoGlobal.ConvertNullAndTrim(idiSearchResult.ItemDataRow["SUBJECT1"]);
                                sItemLocation = DornenoGlobal.ConvertNullAndTrim(idiSearchResult.ItemDataRow["MARK"]);
                                break;

                            case "WORKFLOWLINKINSTANCE":
                                sSubject = DornenoGlobal.ConvertNullAndTrim(idiSearchResult.ItemDataRow["SUBJECT1"]);
                                sItemLocation = DornenoGlobal.ConvertNullAndTrim(idiSearchResult.ItemDataRow["TEXT9"]);
                                break;

                            default:
                                sSubject = DornenoGlobal.ConvertNullAndTrim(idiSearchResult.ItemDataRow["SUBJECT1"]);
                                sItemLocation = DornenoGlobal.ConvertNullAndTrim(idiSearchResult.ItemDataRow["IT_SEQUENCE"]);
                                break;
                        }

                        //Attach the book name with location value
                        string sBookName = string.Empty;

                    // The Divider bit of the parent's book properties picks the short book name of
                    // the parent; otherwise the full book name is built from parent and item key.
                    if ((idiSearchResult.ParentBookProperties & Dorneno.DornenoApp.App.BookProperty.Divider) == Dorneno.DornenoApp.App.BookProperty.Divider)
                     {
                     sBookName = this.DornenoApp.Item.BookName(idiSearchResult.ParentItem);
                     }
                    else
                     {
                     sBookName = this.DornenoApp.Item.FullBookName(idiSearchResult.ParentItem, idiSearchResult.ItemKey);
                     }
                    
                    if (!string.IsNullOrEmpty(sBookName))
                    {
                        // A book name is prefixed with a backslash separator, so "Contracts" and
                        // location "12" give "Contracts\12"; an empty book name leaves the
                        // location unchanged.
                        sItemLocation = string.Format("{0}{1}{2}", sBookName, '\\', sItemLocation);
                    }



                        // A row with no subject uses its location as the link text.
                        if (string.IsNullOrEmpty(sSubject))
                        {
                            sSubject = sItemLocation;
                        }

                        // Remove all kinds of carriage returns
                        sSubject = sSubject.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", " ");

                        HyperLink hlSubject = (ctlSearchItem.FindControl("hlTitle") as HyperLink);

                        Label lblItemLocation = (ctlSearchItem.FindControl("lblSearchResultslocation") as Label);

                        //Add the abstracts
                        Control ucSearchResultControl = e.Item.FindControl("FulltextSearchResult1");

                        HtmlContainerControl h2Abstract = (ucSearchResultControl.FindControl("divAbstract") as HtmlContainerControl);
                        HtmlAnchor aImage = (ucSearchResultControl.FindControl("imgAnchor") as HtmlAnchor);
                        HtmlImage imgItemTypeIcon = (ucSearchResultControl.FindControl("imgItemType") as HtmlImage);

                        // Link target for the title; also used for the icon when no BLOB-specific
                        // target was set above.
                        string sItemLink = Common.GetUrlForSearchResultItem(idiSearchResult, false);

                        if(string.IsNullOrEmpty(sOnClick))
                        {
                            sOnClick = sItemLink;

                        }

                        // Workflow links open in a new window through href on both title and image
                        // anchor; all other types put the generated value into onclick, so there
                        // it is run as client script.
                        if (string.Compare(sItemType.ToUpper(), "WORKFLOWLINKINSTANCE") == 0)
                        {
                            hlSubject.Attributes.Add("href", sItemLink);
                            hlSubject.Attributes.Add("target", "_blank");

                            aImage.HRef = sItemLink;
                            aImage.Target = "_blank";
                        }
                        else
                        {
                            hlSubject.Attributes.Add("onclick", sItemLink);

                            imgItemTypeIcon.Attributes.Add("onclick", sOnClick);
                        }
                        hlSubject.Text = DornenoGlobal.HtmlEncode(sSubject);
                        // The icon tooltip is the book name, which can be empty.
                        imgItemTypeIcon.Attributes.Add("title", sBookName);
                        // Icon URL is chosen by the upper-cased item type, so a SCAN hit shows the
                        // BLOB icon.
                        imgItemTypeIcon.Src = this.DornenoApp.Item.GetIconImageUrl(sItemType.ToUpper());




                        // With the external engine the row's own ABSTRACT column is assigned to
                        // InnerHtml; otherwise the abstract is built from the item data with the
                        // "searchHighlight" class.
                        if(this.DornenoApp.Config.UseExternalSearchEngine && r.Table.Columns.Contains("ABSTRACT"))
                        {
                            h2Abstract.InnerHtml = DornenoGlobal.ConvertNullAndTrim(r["ABSTRACT"]);
                        }
                        else
                        {
                            h2Abstract.InnerHtml = this.DornenoApp.SearchEngine.GetAbstract(idiSearchResult.ItemDataRow, "searchHighlight");


                        }

                        // Location text is HTML-encoded after the book name has been added.
                        lblItemLocation.Text = DornenoGlobal.HtmlEncode(sItemLocation);
                    }
                }
            }
            catch(Exception ex)
            {
                Trace.Write(ex.ToString());
            }
        }

        /// <summary>
        /// Writes the result count, and with the external engine the elapsed time, into the header
        /// label.
        /// </summary>
        private void SetResultsCountAndEllapsedTime(RepeaterItemEventArgs e)
        {
            try
            {
                Label lblSearchResults = (e.Item.FindControl("lblElapsedMilliseconds") as Label);

                // Nothing is written when the label is missing, the search reported an error, or
                // the elapsed time is negative.
                if (lblSearchResults != null && RecordCount>=0 && m_tsResults.ElapsedMilliseconds >= 0 && string.IsNullOrEmpty(m_tsResults.ErrorDescription))
                {
                    lblSearchResults.Visible = true;

                    // When the external search engine is used show the number of results and the elapsed time,
                    // otherwise only show the number of results
                    string searchResultDescription = string.Empty;
                    // Exactly one hit uses the singular string; zero and more than one use the
                    // plural string.
                    if (RecordCount == 1)
                    {
                        searchResultDescription = this.DornenoApp.LoadString("SEARCH_SINGLERESULTCOUNTANDTIME");
                    }
                    else
                    {
                        searchResultDescription = this.DornenoApp.LoadString("SEARCH_RESULTSCOUNTANDTIME");
                    }

                    // Hide the elapsed time if local search engine is used.
                    if (!this.DornenoApp.Config.UseExternalSearchEngine)
                    {
                        // For the local engine the text is cut at its first "(", so the string has
                        // to contain one; for a template "%1 hits (%2 ms)" only "%1 hits "
                        // remains.
                        searchResultDescription = searchResultDescription.Substring(0, searchResultDescription.IndexOf('('));
                    }

                    // %1 becomes the count and %2 the milliseconds; 25 hits in 130 ms turn "%1
                    // hits (%2 ms)" into "25 hits (130 ms)".
                    lblSearchResults.Text = DornenoGlobal.HtmlEncode(searchResultDescription.Replace("%1", DornenoGlobal.ConvertNullAndTrim(RecordCount)).Replace("%2", DornenoGlobal.ConvertNullAndTrim(m_tsResults.ElapsedMilliseconds)));
                }
            }
            catch(Exception ex)
            {
                Trace.Write(ex.ToString());
            }
        }

        /// <summary>
        /// Sets placeholder and button text, and turns on autocomplete only for the external search
        /// engine.
        /// </summary>
        private void SetFulltextSearchProperties()
        {
            try
            {
                txtSearchQuery.Attributes.Add("placeholder", this.DornenoApp.LoadString("MENU_DECOSFULLTEXTSEARCH"));
                btnSearch.Text = this.DornenoApp.LoadString("MENU_DECOSFULLTEXTSEARCH");

                if (this.DornenoApp.Config.UseExternalSearchEngine)
                {
                    // Suggestions come from WebSvcGetExternalSearchEngineSuggestions after 10 ms
                    // and from two typed characters on, with a context key sent, no row
                    // preselected and searchSuggestedItem called on selection.
                    aceFulltextSearch.CompletionInterval = 10;
                    aceFulltextSearch.ServicePath = "WebServices/BackgroundService.asmx";
                    aceFulltextSearch.ServiceMethod = "WebSvcGetExternalSearchEngineSuggestions";
                    aceFulltextSearch.MinimumPrefixLength = 2;
                    aceFulltextSearch.CompletionListCssClass = "autocomplete_completionListElement";
                    aceFulltextSearch.CompletionListItemCssClass = "autocomplete_listItem";
                    aceFulltextSearch.CompletionListHighlightedItemCssClass = "autocomplete_highlightedListItem";
                    aceFulltextSearch.UseContextKey = true;
                    aceFulltextSearch.FirstRowSelected = false;
                    aceFulltextSearch.OnClientItemSelected = "searchSuggestedItem";
                }
                else
                {
                    // The local engine has no suggestion service, so the extender is switched off.
                    aceFulltextSearch.Enabled = false;
                }
            }
            catch(Exception ex)
            {
                Trace.Write(ex.ToString());
            }
        }

        /// <summary>
        /// Runs the query for one page, binds the repeater and updates page variables, hidden
        /// fields and pagination; startRowIndex is 0-based.
        /// </summary>
        private void ShowData(int startRowIndex, int maximumRows)
        {
            try
            {
                IEnumerable<DataRow> erDataRowResults = null;

                // A fresh result object lets header and footer code read ErrorDescription and
                // ElapsedMilliseconds even when no query runs.
                m_tsResults = new TextSearchResult();

                string sSearchQuery = txtSearchQuery.Text;

                if (!string.IsNullOrEmpty(sSearchQuery))
                {
                    Dorneno.TorraDex.FullTextSearch fts = new Dorneno.TorraDex.FullTextSearch(DornenoApp);

                    // No selected item type, or "all" in any case, searches "ALL".
                    string itemType = !string.IsNullOrEmpty(SelectedItemType) && string.Compare(SelectedItemType,"all",true)!=0 ? SelectedItemType : "ALL";

                    if (this.DornenoApp.Config.UseExternalSearchEngine)
                    {
                        // The external engine is asked for exactly this page of rows, and the
                        // total hit count comes from TotalRecords rather than from the returned
                        // rows.
                        fts.Query(sSearchQuery, "AND", itemType, false, GetBookKeysArray(itemType), startRowIndex, maximumRows);
                        erDataRowResults = fts.Results.Tables[0].AsEnumerable();
                        m_tsResults = fts.SearchResult;
                        RecordCount = fts.SearchResult.TotalRecords;
                        // Registers a tracking script carrying the search's elapsed milliseconds.
                        Page.ClientScript.RegisterStartupScript(this.GetType(), "HMTrackEventFullTextSearch", DornenoApp.Config.GetTrackEventScript("FullTextSearch", DornenoGlobal.ConvertNullAndTrim(fts.SearchResult.ElapsedMilliseconds)), true);
                    }
                    else
                    {
                        // If the local search engine is used then cache the search result in the Session,
                        // so that paging reuses the results of the same query instead of retrieving
                        // them again from the full-text index.
                        string sCacheQuery = itemType + "|" + sSearchQuery;
                        // The search runs again for the first page, when nothing is cached, or
                        // when the cached key differs; a cached "FOLDER|budget" is not reused for
                        // "ALL|budget".
                        if (startRowIndex == 0 || Session[RESULTSESSIONKEY] == null || !string.Equals(Session[RESULTSESSIONKEY + "Query"] as string, sCacheQuery))
                        {
                            fts.Query(sSearchQuery, "AND", itemType, false, GetBookKeysArray(itemType),startRowIndex,maximumRows);
                            Session.Remove(RESULTSESSIONKEY);
                            Session.Add(RESULTSESSIONKEY, fts.Results);
                            Session[RESULTSESSIONKEY + "Query"] = sCacheQuery;
                        }
                        else if (HttpContext.Current.Session != null && Session[RESULTSESSIONKEY] != null)
                        {
                            // Other pages of the same query and item type reuse the cached DataSet
                            // instead of querying again.
                            fts.Results = Session[RESULTSESSIONKEY] as DataSet;
                        }
                        // Paging happens in memory: startRowIndex 20 with 10 rows shows table rows
                        // 20 to 29, and RecordCount counts the whole cached table.
                        erDataRowResults = fts.Results.Tables[0].AsEnumerable().Skip(startRowIndex).Take(maximumRows);
                        RecordCount = fts.Results.Tables[0].Rows.Count;
                    }
                }

                // An empty query binds null, so the repeater shows no rows.
                rptrResults.DataSource = erDataRowResults;
                rptrResults.DataBind();
                // Page math runs after binding; the header has already read RecordCount, which is
                // set above.
                CalculateAndSetPageVariables();
                SetPaginationParameters();
            }
            catch(Exception ex)
            {
                Trace.Write(ex.ToString());
            }
        }

        /// <summary>
        /// Returns book keys to limit a Case search to the containers under ZtcRootBookKey; any
        /// other item type, a missing root key or no related rows gives null.
        /// </summary>
        private string[] GetBookKeysArray(string sItemTypeArgument)
        {
            string[] sResult = null;
            try
            {

                if (string.Compare(sItemTypeArgument, "case", true) == 0 && !string.IsNullOrEmpty(this.DornenoApp.Config.ZtcRootBookKey))
                {
                    DataSet dsCaseBookKey = new DataSet();


                    GaltaNiaContainer dicRootItem = new GaltaNiaContainer(this.DornenoApp.Config.ZtcRootBookKey, this.DornenoApp);

                    // Related items of kind CONTAINER of the root book supply the keys in their
                    // VALUEMEMBER column.
                    dsCaseBookKey = dicRootItem.GetRelItems("CONTAINER");

                    if (dsCaseBookKey != null && dsCaseBookKey.Tables[0].Rows.Count > 0)
                    {
                        StringBuilder sbBookKeys = new StringBuilder();

                        // Keys are joined with commas and no trailing comma, so rows K1, K2 and K3
                        // give "K1,K2,K3".
                        for (int i = 0; i < dsCaseBookKey.Tables[0].Rows.Count; i++)
                        {
                            if (i != dsCaseBookKey.Tables[0].Rows.Count - 1)
                            {
                                sbBookKeys.AppendFormat("{0},", DornenoGlobal.ConvertNullAndTrim(dsCaseBookKey.Tables[0].Rows[i]["VALUEMEMBER"]));
                            }
                            else
                            {
                                sbBookKeys.AppendFormat("{0}", DornenoGlobal.ConvertNullAndTrim(dsCaseBookKey.Tables[0].Rows[i]["VALUEMEMBER"]));
                            }
                        }

                        // The joined keys go into the fourth slot of a four-element array whose
                        // first three entries are empty.
                        sResult = new string[] { string.Empty, string.Empty, string.Empty, sbBookKeys.ToString() };
                    }
                }
            }
            catch(Exception ex)
            {
                Trace.Write(ex.ToString());
            }
            // Also returns null when an exception was traced above.
            return sResult;
        }

        /// <summary>
        /// Derives page count and record range from RecordCount, PageNumber and PageSize and stores
        /// count and number in the hidden fields for the next postback.
        /// </summary>
        private void CalculateAndSetPageVariables()
        {
            try
            {
                // Integer division: 25 hits give (24/10)+1 = 3 pages; 0 hits give (-1/10)+1 = 1
                // page, since the division truncates toward zero.
                PageCount = (((RecordCount - 1) / PageSize) + 1);
                PageFirstRecordNumber = (((PageNumber - 1) * PageSize) + 1);
                // The last number is not limited to RecordCount; page 3 of 25 hits gives 21 to 30.
                PageLastRecordNumber = (PageFirstRecordNumber - 1) + PageSize;

                hdnSearchResultsPageCount.Value = DornenoGlobal.ConvertNullAndTrim(PageCount);
                hdnSearchResultsPageNumber.Value = DornenoGlobal.ConvertNullAndTrim(PageNumber);
            }
            catch(Exception ex)
            {
                Trace.Write(ex.ToString());
            }
        }

        /// <summary>
        /// Copies the computed totals and page range into the bottom pagination control.
        /// </summary>
        private void SetPaginationParameters()
        {
            try
            {
                dpcBottom.TotalRecords = RecordCount;
                dpcBottom.PageCount = PageCount;
                dpcBottom.PageNumber = PageNumber;
                dpcBottom.FirstRecordNumber = PageFirstRecordNumber;
                dpcBottom.LastRecordNumber = PageLastRecordNumber;
            }
            catch(Exception ex)
            {
                Trace.Write(ex.ToString());
            }
        }


        /// <summary>
        /// Shows another page of the current query; an empty query or the same page number does
        /// nothing.
        /// </summary>
        protected void OnPageNumberChanged(object sender, int iNewPage)
        {
            if (!string.IsNullOrEmpty(SearchQuery) && PageNumber != iNewPage)
            {
                PageNumber = iNewPage;

                // Converts the 1-based page into the 0-based start row: page 3 starts at record
                // 21, so ShowData(20, 10).
                PageFirstRecordNumber = (((PageNumber - 1) * PageSize) + 1);

                ShowData(PageFirstRecordNumber - 1, PageSize);
            }
        }

        /// <summary>
        /// Lists recent searches from FullTextSearch under a header, only while the search box is
        /// empty.
        /// </summary>
        private void ShowSearchHistory()
        {
            try
            {

                if (string.IsNullOrEmpty(txtSearchQuery.Text))
                {

                    this.divRecentSearches.Visible = true;

                    this.lblRecentSearchesHeader.Text = DornenoGlobal.HtmlEncode(this.DornenoApp.LoadString("SEARCH_RECENTSEARCHESHEADER"));

                    Dorneno.TorraDex.FullTextSearch fts = new Dorneno.TorraDex.FullTextSearch(DornenoApp);

                    List<string> lSearchHistory = new List<string>();

                    lSearchHistory = fts.GetRecentlySearchedItems();

                    if (lSearchHistory != null && lSearchHistory.Count > 0)
                    {
                        foreach (string sHistoryItem in lSearchHistory)
                        {
                            if (!string.IsNullOrEmpty(sHistoryItem))
                            {
                                // Empty history entries are skipped here and again inside
                                // BindSearchHistory.
                                BindSearchHistory(sHistoryItem);
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Trace.Write(ex.ToString());
            }
        }

        /// <summary>
        /// Adds one recent search as a list item whose data-query attribute holds the raw query,
        /// with a link handled on the client by SearchFromRecent.
        /// </summary>
        private void BindSearchHistory(string sDisplayText)
        {
            try
            {
                if (!string.IsNullOrEmpty(sDisplayText))
                {
                    HtmlGenericControl liRecentControl = new HtmlGenericControl("li");
                    liRecentControl.Attributes.Add("class", "liRecent");
                    liRecentControl.Attributes.Add("data-query", sDisplayText);

                    HtmlGenericControl aOnclickLink = new HtmlGenericControl("a");
                    aOnclickLink.Attributes.Add("onclick", "SearchFromRecent(this,event)");
                    aOnclickLink.InnerText = DornenoGlobal.HtmlEncode(sDisplayText);

                    liRecentControl.Controls.Add(aOnclickLink);

                    this.ulRecentSearches.Controls.Add(liRecentControl);
                }
            }
            catch(Exception ex)
            {
                Trace.Write(ex.ToString());
            }
        }

    }
}
