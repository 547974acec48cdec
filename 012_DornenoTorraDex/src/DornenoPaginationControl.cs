/*
 * Renders and handles paging for a list as an ASP.NET user control. The page owner sets PageCount,
 * PageNumber, MaxPages and the record counts. On postback, Page_Load calls ProcessPagePostback,
 * which restores the page from a hidden field, decodes a click aimed at this control from
 * __EVENTTARGET and __EVENTARGUMENT, and raises PageNumberChanged; the image button and text box
 * handlers cover the standard server events. Page_PreRender then calls ShowPageNumbers, which
 * rebuilds the dynamic page links or item-count buttons according to the Layout flags and sets
 * visibility and client script of the fixed buttons. m_iPagePostbackResult and IgnoreControlEvents
 * keep one request from raising a page change twice.
 */
using System;
using System.Diagnostics;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Dorneno.EvdaBex;

namespace Dorneno.TorraDex
{
    public class DornenoPaginationControl : System.Web.UI.UserControl
    {
        public enum PaginationLayout
        {
            ShowRange = 0x1,
            ShowEditField = 0x2,
            RelItems = 0x4,
            ShowPreviousNext = 0x8,
            ScanviewerStyle = 0x10,
            ShowItemCountWithPreviousNext = 0x20,
            HiddenPanel = 0x40,
            /// <summary>
            /// Combined flag value 0x42, which also sets the HiddenPanel bit, so UseHiddenPanel is
            /// true for it.
            /// </summary>
            ShowEditFieldInHiddenPanel = 0x40 | 0x2,
            // the MideTec site's (011) search page (a guess: the range)
            TR = ShowRange,
            // the layouts the sites' compiled controls (234) name (guesses: the range with the edit field; previous and
            // next only; the item count with previous and next)
            Both = ShowRange | ShowEditField,
            Compact = ShowPreviousNext,
            Livewire = ShowItemCountWithPreviousNext
        }

        public delegate void PageNumberChangedEvent(object sender, int iNewPage);

        protected Panel pnlPagination;
        protected MiraTixButton imgFirst;
        protected MiraTixButton imgPrev;
        protected Label lblPageNumber;
        protected TextBox txtPageNumber;
        protected Label lblPageCount;
        protected MiraTixButton imgNext;
        protected MiraTixButton imgLast;
        protected HiddenField hdnPageNumber;
        protected HiddenField hdnTotalRecords;

        /// <summary>
        /// -1 means no page count set yet; the PageCount getter reports 1 for it.
        /// </summary>
        private int m_iPageCount          = -1;
        private int m_iPageNumber         = -1;
        private int m_iMaxPages           = -1;
        /// <summary>
        /// Number of page links shown on each side of the current page in the ShowRange layout.
        /// </summary>
        private int m_iPageNumberRange    = 9;
        private string m_sOnClientClick   = string.Empty;
        private bool m_bRestoreFromHiddenField = true;
        private bool m_bIgnoreControlEvents = false;
        private bool m_bDoNotShowTotalPageCount = false;
        private string m_sOnClientKeyDown = string.Empty;
        private string m_sSpanListPaginationCssClass = "listpagination";
        private string m_sItemCountTextFormat = string.Empty;
        private int m_iFirstRecord = -1;
        private int m_iLastRecord = -1;
        private int m_iTotalRecords = -1;
        private string m_sMainPanelCssClass = string.Empty;
        private int m_iPagePostbackResult = -1; //-1=not evaluated, 0=not raised, 1=handled
        // Controls that ShowPageNumbers added, taken out again when it runs a second time in
        // the same request (Page_Load and PreRender), so no ID is added twice.
        private System.Collections.Generic.List<Control> m_lstPageControls = new System.Collections.Generic.List<Control>();

        //source App for TextFormats
        private Dorneno.DornenoApp.App m_App = null;
        /// <summary>
        /// Resolved lazily from CommonShared.DornenoApp on first use and then reused for the life
        /// of the control.
        /// </summary>
        private Dorneno.DornenoApp.App App
        {
            get
            {
                if (m_App == null)
                    m_App = CommonShared.DornenoApp;
                return m_App;
            }
        }

        //Variables for Addition of PaginationLayout and OnClientClick.
        private PaginationLayout m_iLayout = PaginationLayout.ShowRange;

        public PaginationLayout Layout
        {
            get { return m_iLayout; }
            set { m_iLayout = value; }
        }

        public CssStyleCollection PanelStyle
        {
            // Gives direct access to the panel's inline style, which is how the hidden panel is
            // forced to display:block after a page change.
            get { return pnlPagination.Style; }
        }

        /// <summary>
        /// OnClientClick for both pagination buttons and text box
        /// </summary>
        public string OnClientClick
        {
            get { return m_sOnClientClick; }
            set { m_sOnClientClick = value; }
        }

        public string ItemCountTextFormat
        {
            get { return m_sItemCountTextFormat; }
            set { m_sItemCountTextFormat = value; }
        }

        public string OnClientKeyDown
        {
            get { return m_sOnClientKeyDown; }
            set { m_sOnClientKeyDown = value; }
        }

        /// <summary>
        /// returns PageCount. Returns 1 when PageCount is negative or 0
        /// </summary>
        public int PageCount
        {
            get
            {
                if (m_iPageCount <= 0)
                {
                    return 1;
                }
                return m_iPageCount;
            }

            // Pulls the stored page number down to the new count, e.g. page 8 with a new count of
            // 5 becomes 5; a count of 0 stores 0, which the PageNumber getter then reports as 1.
            set
            {
                m_iPageCount = value;
                if (m_iPageNumber > m_iPageCount)
                    m_iPageNumber = m_iPageCount;
            }
        }

        public int PageNumber
        {
            // Clamps in order: below 1 gives 1, above PageCount gives PageCount, above a positive
            // MaxPages gives MaxPages. Example: stored 12 with PageCount 20 and MaxPages 10
            // returns 10.
            get
            {
                if (m_iPageNumber <= 0)
                    return 1;
                if (m_iPageNumber > PageCount)
                    return PageCount;
                //Duplicate of MaxPages adjustment
                if (MaxPages > 0 && m_iPageNumber > MaxPages)
                    return MaxPages;
                return m_iPageNumber;
            }
            set
            {
                // Zero and negatives become 1. The hidden field is written only when the stored
                // value changes, and it receives the clamped getter value. Any failure while
                // writing it is ignored.
                if (value <= 0)
                    value = 1;
                if (m_iPageNumber != value)
                {
                    //only if page is changed, store in hdnPageNumber
                    m_iPageNumber = value;
                    try
                    {
                        hdnPageNumber.Value = PageNumber.ToString();
                    }
                    catch { }
                }
            }
        }

        public int MaxPages
        {
            get { return m_iMaxPages; }
            // UpdateMaxPageDisplay runs at once and reads m_iPageCount and m_iPageNumber as they
            // are now, so PageCount and PageNumber must be set before MaxPages for the display to
            // match.
            set
            {
                m_iMaxPages = value;
                UpdateMaxPageDisplay();
            }
        }

        private void UpdateMaxPageDisplay()
        {
            // Does nothing unless MaxPages is positive. When the page count exceeds it, the total
            // is replaced by "/..." with a tooltip from PAGINATION_MORE formatted with MaxPages.
            // DoNotShowTotalPageCount is also set so ShowPageNumbers keeps the "/..." text.
            if (MaxPages > 0)
            {
                if (m_iPageCount > MaxPages)
                {
                    //Change format to "/..."
                    DoNotShowTotalPageCount = true;
                    lblPageCount.Text = DornenoGlobal.HtmlEncode("/...");
                    lblPageCount.ToolTip = DornenoGlobal.HtmlAttributeEncode(String.Format(App.LoadString("PAGINATION_MORE"), m_iMaxPages));
                }
                // On or past the last allowed page the Next button is disabled; only a page number
                // beyond MaxPages also rewrites the text box.
                if (m_iPageNumber >= MaxPages)
                {
                    //limit to MaxPages
                    if (m_iPageNumber > MaxPages)
                        txtPageNumber.Text = MaxPages.ToString();
                    SetPaginationButtonEnabled(imgNext, false);
                }
            }
        }

        public int PageNumberRange
        {
            get { return m_iPageNumberRange; }
            set { m_iPageNumberRange = value; }
        }

        public int FirstRecordNumber
        {
            get { return m_iFirstRecord; }
            set { m_iFirstRecord = value; }
        }

        public int LastRecordNumber
        {
            get { return m_iLastRecord; }
            set
            {
                m_iLastRecord = value;
                // Clamps to TotalRecords only when a positive total is known; with TotalRecords -1
                // any value is kept.
                if ((m_iLastRecord > TotalRecords) && (TotalRecords > 0))
                {
                    m_iLastRecord = TotalRecords;
                }

            }
        }

        public int TotalRecords
        {
            get { return m_iTotalRecords; }
            set
            {
                m_iTotalRecords = value;
                // Lowering the total below the current last record moves the last record to the
                // same value, including zero or negative totals, because the LastRecordNumber
                // setter then skips its own clamp.
                if (LastRecordNumber > value)
                {
                    LastRecordNumber = value;
                }
            }
        }

        public bool DoNotShowTotalPageCount
        {
            get { return m_bDoNotShowTotalPageCount; }
            set { m_bDoNotShowTotalPageCount = value; }
        }

        #region Custom Events
        public event PageNumberChangedEvent PageNumberChanged;
        #endregion

        #region Page Events

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (this.Page.IsPostBack)
            {
                // ProcessPagePostback runs first so the page number restored or changed by the
                // postback is in place before anything is drawn.
                ProcessPagePostback();

                // These conditions together hold only when the known page count is exactly 1 and
                // no page change was handled, and only then are page controls built this early.
                if (m_iPagePostbackResult <= 0 && m_iPageCount > 0 && PageNumber == 1 && PageNumber == PageCount)
                {
                    ShowPageNumbers();
                }
            }
        }

        protected void Page_PreRender(object sender, System.EventArgs e)
        {
            // The item-count layout overrides any ItemCountTextFormat and MainPanelCssClass set
            // earlier with the ITEMCOUNTFORMAT string and a fixed class.
            if ((Layout & DornenoPaginationControl.PaginationLayout.ShowItemCountWithPreviousNext)== DornenoPaginationControl.PaginationLayout.ShowItemCountWithPreviousNext)
            {
                ItemCountTextFormat = App.LoadString("ITEMCOUNTFORMAT");
                MainPanelCssClass = "booklistpaginationcontrolD53";
            }

            // Second build in the request; ShowPageNumbers removes the controls it added before.
            // It may also set MainPanelCssClass in hidden panel mode, which is why the class is
            // applied after this call.
            ShowPageNumbers();
            if (MainPanelCssClass.Length > 0)
            {
                pnlPagination.CssClass = MainPanelCssClass;
                pnlPagination.Attributes["name"] = MainPanelCssClass;
            }
        }
        #endregion

        #region backend logic
        /// <summary>
        /// checks if postback is for next or previous button
        /// </summary>
        /// <returns>true if postback was processed</returns>
        internal bool ProcessPagePostback(int iCurrentPageNumber = -1)
        {
            try
            {
                // The outcome is cached for the request, so only the first call does any work. A
                // later call returns the cached result and ignores its iCurrentPageNumber.
                if (m_iPagePostbackResult >= 0)
                {
                    return m_iPagePostbackResult > 0;
                }
                m_iPagePostbackResult = 0;
                if (m_bRestoreFromHiddenField)
                {
                    // Replacing the client ID separator with the ID separator turns the hidden
                    // field's ClientID into the name under which the browser posts it.
                    string sCtr = hdnPageNumber.ClientID.Replace(ClientIDSeparator, IdSeparator);
                    int p;
                    if (Int32.TryParse(Request.Form[sCtr], out p))
                        PageNumber = p;
                }
            }
            catch { }

            try
            {
                if (HttpContext.Current.Request.Params != null)
                {
                    string target = HttpContext.Current.Request.Params["__EVENTTARGET"];
                    string arg = HttpContext.Current.Request.Params["__EVENTARGUMENT"];
                    //Checking the target and argument is not null
                    if (target != null && arg != null)
                    {
                        //Check if target contains ClientID
                        string sCid = this.ClientID.Replace(ClientIDSeparator, IdSeparator);
                        // Only postbacks whose target contains this control's ID are handled here;
                        // any other target leaves the result at 0.
                        if (target.Replace(ClientIDSeparator, IdSeparator).Contains(sCid))
                        {
                            const string CtlIdPage = "Page_";
                            int iNewPage = -1;
                            try
                            {
                                string s = sCid + IdSeparator + "txtPageNumber";
                                string s1 = HttpContext.Current.Request.Params[s];
                                if (!String.IsNullOrEmpty(s1) && Int32.TryParse(s1, out iNewPage) && iNewPage > 0)
                                {
                                    // A typed page number is stored directly, bypassing the setter
                                    // and the hidden field; Next and Prev below then step from
                                    // this value.
                                    m_iPageNumber = iNewPage;
                                }
                            }
                            catch { }
                            if (iNewPage <= 0)
                                iNewPage = PageNumber;
                            //Sequence should be maintained
                            if (iCurrentPageNumber > 0)
                            {
                                iNewPage = iCurrentPageNumber;
                                m_iPageNumber = iCurrentPageNumber;
                            }
                            // Check for PostBack Events
                            int iPageIdx = target.IndexOf(CtlIdPage);
                            // Page links have IDs Page_N, so the number after Page_ is the new
                            // page: a target ending in Page_7 while on page 3 moves to 7, and an
                            // unparsable number falls back to 1.
                            if (iPageIdx >= 0)
                            {
                                int p;
                                if (Int32.TryParse(target.Substring(iPageIdx + CtlIdPage.Length), out p))
                                {
                                    iNewPage = p;
                                }
                                if (iNewPage <= 0)
                                    iNewPage = 1;
                            }
                            else if (target.EndsWith("txtPageNumber"))
                            {
                                int p;
                                if (Int32.TryParse(arg.Substring(iPageIdx + CtlIdPage.Length), out p))
                                {
                                    iNewPage = p;
                                }
                            }
                            else if (target.Contains("Next"))
                            {
                                // With a caller-supplied current page, Next is not limited by
                                // PageCount; otherwise page 3 of 5 moves to 4, and page 5 of 5
                                // stays.
                                if (iCurrentPageNumber > 0 || PageNumber < PageCount)
                                {
                                    iNewPage = m_iPageNumber + 1;
                                }
                            }
                            else if (target.Contains("Prev"))
                            {
                                if (m_iPageNumber > 1)
                                {
                                    iNewPage = m_iPageNumber - 1;
                                }
                            }

                            // A change is reported only when the new page differs from the stored
                            // one. The PageNumberChanged event is raised once, and
                            // IgnoreControlEvents stops PageNumberEntered from raising it again in
                            // the same postback.
                            if (iNewPage != m_iPageNumber)
                            {
                                m_iPagePostbackResult = 1;
                                PageNumber = iNewPage;
                                invokePageNumberChanged();
                                IgnoreControlEvents = true; //No more event invokation
                                return true;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // Reached when no change was found or any step threw; both cases report false.
            return false;
        }

        /// <summary>
        /// adds previous and next links to the pagination control
        /// </summary>
        private void ShowItemCountWithPreviousNext()
        {
            try
            {
                Label lbItemCount = new Label();
                // Placeholders %1, %2 and %3 take the first record, the last record and the total,
                // e.g. "%1-%2 of %3" with 11, 20 and 45 gives "11-20 of 45".
                string sItemCount = ItemCountTextFormat;
                sItemCount = sItemCount.Replace("%1", FirstRecordNumber.ToString());
                sItemCount = sItemCount.Replace("%2", LastRecordNumber.ToString());
                sItemCount = sItemCount.Replace("%3", TotalRecords.ToString());
                lbItemCount.Text = DornenoGlobal.HtmlEncode(sItemCount);
                // The four standard buttons are hidden and replaced by two clickable panels built
                // below.
                imgFirst.Visible = false;
                imgLast.Visible = false;
                imgNext.Visible = false;
                imgPrev.Visible = false;
                pnlPagination.Controls.Add(lbItemCount);
                m_lstPageControls.Add(lbItemCount);
                // Each panel posts back with target ClientID_pnlNextButton or
                // ClientID_pnlPreviousButton. These contain this control's ID and the words Next
                // and Prev, so ProcessPagePostback steps the page. The script ends with return
                // false so the browser's default click action does not also fire.
                string sOnClick = "{__doPostBack('" + this.ClientID + "_%1', null);";
                if (!string.IsNullOrEmpty(OnClientClick))
                {
                    sOnClick += OnClientClick;
                }
                else
                {
                    sOnClick += "window.scroll(0,0);";
                }
                sOnClick += "return false;}";
                string sPaginationCssClass = "paginationbuttons";
                Panel pnlNextPagination = new Panel();
                pnlNextPagination.ID = "pnlNextButton";
                pnlNextPagination.ToolTip = App.LoadString("EDITFORMBUTTON_NEXT");
                ImageButton nextPaginationButton = new ImageButton();
                nextPaginationButton.ID = "btnNext";
                nextPaginationButton.ImageUrl = "images/HandlerUI/caret_left.png";
                // At the edge the panel gets no onclick and the inner image button returns false,
                // so it cannot post back.
                if (PageNumber < PageCount)
                {
                    pnlNextPagination.CssClass = sPaginationCssClass + " enabledbuttons";
                    pnlNextPagination.Attributes.Add("onclick", sOnClick.Replace("%1", "pnlNextButton"));
                }
                else
                {
                    pnlNextPagination.CssClass = sPaginationCssClass + " disabledbuttons";
                    nextPaginationButton.OnClientClick = "{return false;}";
                }
                pnlNextPagination.Controls.Add(nextPaginationButton);
                Panel pnlPrevPagination = new Panel();
                pnlPrevPagination.ID = "pnlPreviousButton";
                pnlPrevPagination.ToolTip = App.LoadString("EDITFORMBUTTON_PREV");
                ImageButton prevPaginationButton = new ImageButton();
                prevPaginationButton.ID = "btnPrevious";
                prevPaginationButton.ImageUrl = "images/HandlerUI/caret_right.png";
                if (PageNumber > 1)
                {
                    pnlPrevPagination.CssClass = sPaginationCssClass + " enabledbuttons";
                    pnlPrevPagination.Attributes.Add("onclick", sOnClick.Replace("%1", "pnlPreviousButton"));
                }
                else
                {
                    pnlPrevPagination.CssClass = sPaginationCssClass + " disabledbuttons";
                    prevPaginationButton.OnClientClick = "{return false;}";
                }
                pnlPrevPagination.Controls.Add(prevPaginationButton);
                // The previous panel is added before the next panel. Both panels are tracked so
                // the next ShowPageNumbers call removes them together with their buttons.
                pnlPagination.Controls.Add(pnlPrevPagination);
                pnlPagination.Controls.Add(pnlNextPagination);
                m_lstPageControls.Add(pnlPrevPagination);
                m_lstPageControls.Add(pnlNextPagination);
            }
            catch
            {
            }
        }

        public bool UseHiddenPanel
        {
            get
            {
                // A bit test, so any layout with the 0x40 bit, including
                // ShowEditFieldInHiddenPanel, uses the hidden panel.
                return (Layout & PaginationLayout.HiddenPanel) == PaginationLayout.HiddenPanel;
            }
        }

        public void ShowPageNumbers()
        {
            try
            {
                Dorneno.DornenoApp.App app = App;

                // Removes the controls added by an earlier call in the same request, so the
                // Page_Load and PreRender builds do not create duplicate IDs.
                foreach (Control ctlAdded in m_lstPageControls)
                    pnlPagination.Controls.Remove(ctlAdded);
                m_lstPageControls.Clear();

                pnlPagination.Wrap = false;
                bool bCustomPagination = ((Layout & DornenoPaginationControl.PaginationLayout.ShowPreviousNext)
                                    == DornenoPaginationControl.PaginationLayout.ShowPreviousNext);

                bool bHiddenPanel = UseHiddenPanel;

                // The item-count layout takes precedence and returns early, so none of the
                // visibility and script settings below are applied to it.
                if ((Layout & DornenoPaginationControl.PaginationLayout.ShowItemCountWithPreviousNext) == DornenoPaginationControl.PaginationLayout.ShowItemCountWithPreviousNext)
                {
                    ShowItemCountWithPreviousNext();
                    return;
                }
                if ((Layout & DornenoPaginationControl.PaginationLayout.ShowRange) == DornenoPaginationControl.PaginationLayout.ShowRange)
                {
                    //Show Range of Page Numbers
                    pnlPagination.Width = new Unit("100%");
                    // Range example: page 12, range 9 and 15 pages give links 3 through 15. The
                    // outer Math.Max keeps at least page 1 when PageCount is reported as 1.
                    int iStartPage = Math.Max(1, PageNumber - PageNumberRange);
                    int iEndPage = Math.Max(1, Math.Min(PageNumber + PageNumberRange, PageCount));
                    // Links are inserted in order right after imgPrev; if imgPrev is not in the
                    // panel, IndexOf gives -1 and they start at position 0.
                    int ictlPos = pnlPagination.Controls.IndexOf(imgPrev);
                    for (int i = iStartPage; i <= iEndPage; i++)
                    {
                        LinkButton pageButton = new LinkButton();
                        // The Page_N ID is what ProcessPagePostback parses to find the chosen
                        // page.
                        pageButton.ID = "Page_" + i.ToString();
                        pageButton.Text = i.ToString() + " ";
                        if (String.IsNullOrEmpty(OnClientClick))
                        {
                            pageButton.OnClientClick = "window.scroll(0,0);";
                        }
                        else
                        {
                            pageButton.OnClientClick = OnClientClick;
                        }
                        if (i == PageNumber)
                        {
                            Common.AddStyle(pageButton, Common.Styles.CurrentSearchPage);
                        }
                        else
                        {
                            Common.AddStyle(pageButton, Common.Styles.SearchPage);
                        }
                        pnlPagination.Controls.AddAt(ictlPos + i - iStartPage + 1, pageButton);
                        m_lstPageControls.Add(pageButton);
                    }
                }
                else
                {
                    Label lblPreString = new Label();
                    // The text box and labels appear only when ShowPreviousNext is not set; the
                    // ShowPreviousNext layout shows buttons alone.
                    if (!bCustomPagination)
                    {
                        txtPageNumber.Visible = true;
                        txtPageNumber.Text = PageNumber.ToString();
                        lblPageNumber.Visible = true;
                        lblPageNumber.Text = app.LoadString("PAGINATION_PAGE");
                        if (!((Layout & DornenoPaginationControl.PaginationLayout.RelItems) == DornenoPaginationControl.PaginationLayout.RelItems))
                        {
                            lblPageNumber.CssClass = SpanListPaginationCssClass;
                        }
                        lblPageCount.Visible = true;
                        if (PageCount <= 0 || DoNotShowTotalPageCount)
                        {
                            lblPageCount.Text = DornenoGlobal.HtmlEncode("/...");
                        } 
                        else
                        {
                            lblPageCount.Text = DornenoGlobal.HtmlEncode("/" + PageCount.ToString());
                            // The hidden field receives the page count and is written only when
                            // the full count is shown.
                            hdnTotalRecords.Value = DornenoGlobal.ConvertNumToStr(PageCount);
                        }
                    }
                    if ((Layout & DornenoPaginationControl.PaginationLayout.RelItems) == DornenoPaginationControl.PaginationLayout.RelItems)
                    {
                        // In the RelItems layout the buttons post back to a fixed ButtonBar target
                        // with FIRST, PREV, NEXT or LAST appended. A non-empty OnClientClick later
                        // replaces these handlers.
                        string sOnClick = "{__doPostBack('MainEditForm$dbbEditForm$ButtonBar_%1', null);return false;}";
                        imgFirst.OnClientClick = sOnClick.Replace("%1", "FIRST");
                        imgPrev.OnClientClick = sOnClick.Replace("%1", "PREV");
                        imgNext.OnClientClick = sOnClick.Replace("%1", "NEXT");
                        imgLast.OnClientClick = sOnClick.Replace("%1", "LAST");
                    }
                    else if (!bCustomPagination)
                    {
                        lblPreString.CssClass = SpanListPaginationCssClass;
                        // The white images are the default only when neither the ScanviewerStyle
                        // bit nor the HiddenPanel bit is set.
                        if ((Layout & (DornenoPaginationControl.PaginationLayout.ScanviewerStyle | DornenoPaginationControl.PaginationLayout.HiddenPanel)) == 0)
                        {
                            imgFirst.ImageUrl = "images/first-white.gif";
                            imgPrev.ImageUrl = "images/previous-white.gif";
                            imgNext.ImageUrl = "images/next-white.gif";
                            imgLast.ImageUrl = "images/last-white.gif";
                        }
                    }
                    CommonShared.SetAccessKey(imgFirst, App.LoadString("EDITFORMBUTTON_FIRST"), CommonShared.GetButtonAccessKey("FIRST"));
                    CommonShared.SetAccessKey(imgPrev, App.LoadString("EDITFORMBUTTON_PREV"), CommonShared.GetButtonAccessKey("PREV"));
                    CommonShared.SetAccessKey(imgNext, App.LoadString("EDITFORMBUTTON_NEXT"), CommonShared.GetButtonAccessKey("NEXT"));
                    CommonShared.SetAccessKey(imgLast, App.LoadString("EDITFORMBUTTON_LAST"), CommonShared.GetButtonAccessKey("LAST"));
                }
                // The scanviewer style keeps all four buttons visible and greys out the unusable
                // ones; the other layouts hide them instead.
                if ((Layout & DornenoPaginationControl.PaginationLayout.ScanviewerStyle) == DornenoPaginationControl.PaginationLayout.ScanviewerStyle)
                {
                    SetPaginationButtonEnabled(imgPrev, (PageNumber > 1));
                    SetPaginationButtonEnabled(imgFirst, (PageNumber > 1));
                    SetPaginationButtonEnabled(imgLast, (PageNumber < PageCount));
                    SetPaginationButtonEnabled(imgNext, (PageNumber < PageCount));
                }
                else
                {
                    // In hidden panel mode Prev and Next stay rendered whatever the page, so
                    // client script can use them; they are hidden with display:none further down.
                    imgPrev.Visible = bHiddenPanel || (PageNumber > 1);
                    if (bCustomPagination)
                    {
                        imgFirst.Visible = false;
                        imgLast.Visible = false;
                    }
                    else
                    {
                        //Panel was not getting hidden for pagination control of count 1
                        imgFirst.Visible = PageNumber > 1;
                        imgLast.Visible = PageNumber < PageCount;
                    }
                    imgNext.Visible = bHiddenPanel || (PageNumber < PageCount);
                }
                // A single page hides the whole control, except in the item-count layout, which
                // returned earlier.
                pnlPagination.Visible = PageCount > 1;
                if (!string.IsNullOrEmpty(OnClientClick))
                {
                    imgFirst.OnClientClick = OnClientClick;
                    imgLast.OnClientClick = OnClientClick;
                    imgPrev.OnClientClick = OnClientClick;
                    imgNext.OnClientClick = OnClientClick;
                    if (txtPageNumber.Visible)
                    {
                        // With client-side handling the text box no longer posts back by itself;
                        // its onchange runs the same script as the buttons.
                        txtPageNumber.AutoPostBack = false;
                        txtPageNumber.Attributes.Add("onchange", OnClientClick);
                        if ((Layout & DornenoPaginationControl.PaginationLayout.ScanviewerStyle) == DornenoPaginationControl.PaginationLayout.ScanviewerStyle || bHiddenPanel)
                        {
                            txtPageNumber.Attributes.Add("onkeydown", OnClientKeyDown);
                        }
                    }
                }
                // With one page or fewer the hidden panel is removed. Otherwise it starts hidden
                // and stays open after a pagination postback, and the class chosen here is applied
                // in Page_PreRender.
                if (bHiddenPanel)
                {
                    if (PageCount <= 1)
                    {
                        pnlPagination.Visible = false;
                    }
                    else
                    {
                        imgPrev.Style[HtmlTextWriterStyle.Display] = "none";
                        imgNext.Style[HtmlTextWriterStyle.Display] = "none";
                        if (string.IsNullOrEmpty(MainPanelCssClass))
                            MainPanelCssClass = "HiddenPaginationPanel";
                        if (PaginationButtonClicked)
                            PanelStyle[HtmlTextWriterStyle.Display] = "block";
                    }
                    string script = string.Format("if(typeof InitHiddenPanelPagination != 'undefined') InitHiddenPanelPagination('{0}',{1},{2});\r\n",
                        pnlPagination.ClientID, PageCount, PageNumber);
                    // The script key includes the ClientID, so each pagination control on a page
                    // registers its own start-up call with its panel, page count and current page.
                    ScriptManager.RegisterStartupScript(this, typeof(DornenoPaginationControl), "HiddenPanel" + this.ClientID, script, true);
                    txtPageNumber.Attributes.Add("onfocus", String.Format("DontHidePanel('{0}')", pnlPagination.ClientID));
                    txtPageNumber.Attributes.Add("onblur", String.Format("HidePanel('{0}')", pnlPagination.ClientID));
                }
            }
            catch
            {
            }
        }

        private void SetPaginationButtonEnabled(ImageButton ib, bool bEnabled)
        {
            // Acts only on a real state change, so the suffix is never doubled: next.gif becomes
            // next_disabled.gif and then back to next.gif.
            if (ib.Enabled != bEnabled)
            {
                ib.Enabled = bEnabled;
                //Added disabled image
                if (!bEnabled)
                    ib.ImageUrl = ib.ImageUrl.Replace(".gif", "_disabled.gif");
                else
                    ib.ImageUrl = ib.ImageUrl.Replace("_disabled.gif", ".gif");
            }
        }

        public string SpanListPaginationCssClass
        {
            get { return m_sSpanListPaginationCssClass; }
            set { m_sSpanListPaginationCssClass = value; }
        }

        protected void imgFirst_Click(object sender, ImageClickEventArgs e)
        {
            if (e != null)
            {
                // Clicks with both coordinates zero are ignored, so only events carrying a click
                // position change the page.
                if (e.X > 0 || e.Y > 0)
                {
                    PageNumber = 1;
                    invokePageNumberChanged();
                }
            }
        }

        protected void imgPrev_Click(object sender, ImageClickEventArgs e)
        {
            if (e != null)
            {
                if (e.X > 0 || e.Y > 0)
                {
                    // Never goes below page 1, but the event is raised even when the page did not
                    // change.
                    if (PageNumber > 1)
                        PageNumber--;
                    invokePageNumberChanged();
                }
            }
        }

        protected void imgNext_Click(object sender, ImageClickEventArgs e)
        {
            if (e != null)
            {
                if (e.X > 0 || e.Y > 0)
                {
                    // Never goes past PageCount; as with Prev, the event is still raised at the
                    // last page.
                    if (PageNumber < PageCount)
                        PageNumber++;
                    invokePageNumberChanged();
                }
            }
        }

        protected void imgLast_Click(object sender, ImageClickEventArgs e)
        {
            if (e != null)
            {
                if (e.X > 0 || e.Y > 0)
                {
                    PageNumber = PageCount;
                    invokePageNumberChanged();
                }
            }
        }

        protected void PageNumberEntered(object sender, System.EventArgs e)
        {
            try
            {
                int iPageNumber;
                // Skipped when ProcessPagePostback has already handled this postback. Non-numeric
                // text is ignored, and numbers of 0 or less become page 1 through the setter.
                if (!m_bIgnoreControlEvents && Int32.TryParse(((TextBox)sender).Text, out iPageNumber))
                {
                    PageNumber = iPageNumber;
                    invokePageNumberChanged();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        private void invokePageNumberChanged()
        {
            // Handlers receive the stored m_iPageNumber, not the clamped PageNumber, so a stored
            // 12 with MaxPages 10 is passed as 12.
            if (PageNumberChanged != null)
                PageNumberChanged(this, m_iPageNumber);
            // Keeps the hidden pagination panel open after the page changes.
            if ((Layout & PaginationLayout.HiddenPanel) == PaginationLayout.HiddenPanel)
                PanelStyle[HtmlTextWriterStyle.Display] = "block";
        }

        #endregion

        public bool RestorePaginationFromHiddenField
        {
            // Write-only switch; set it to false before Page_Load runs to stop ProcessPagePostback
            // from restoring the page from the hidden field.
            set { m_bRestoreFromHiddenField = value; }
        }

        public bool IgnoreControlEvents
        {
            set { m_bIgnoreControlEvents = value; }
        }

        public string MainPanelCssClass
        {
            get { return m_sMainPanelCssClass; }
            set { m_sMainPanelCssClass = value; }
        }

        public bool PaginationButtonClicked
        {
            get
            {
                try
                {
                    // True on a postback whose target contains this control's ID, or whose last
                    // segment after '_' is LPREV or LNEXT, e.g. a target ending in
                    // ButtonBar_LNEXT.
                    if (this.Page.IsPostBack)
                    {
                        string target = HttpContext.Current.Request.Params["__EVENTTARGET"];
                        if (!string.IsNullOrEmpty(target))
                        {
                            //Check if target contains ClientID
                            string sCid = this.ClientID.Replace(ClientIDSeparator, IdSeparator);
                            string sTarget = target.Replace(ClientIDSeparator, IdSeparator);
                            if (sTarget.Contains(sCid))
                                return true;
                            sTarget = sTarget.Substring(sTarget.LastIndexOf('_') + 1);
                            if (sTarget == "LPREV" || sTarget == "LNEXT")
                                return true;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any failure is traced and reported as no pagination click.
                    System.Diagnostics.Trace.Write(e);
                }
                return false;
            }
        }
    }
}
