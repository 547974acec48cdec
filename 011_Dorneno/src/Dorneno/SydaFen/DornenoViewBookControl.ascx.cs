/*
 * A web part that shows the contents of one selected book in a DornenoBookTable and keeps the
 * chosen book key as a per-user variable. Page_Load first handles a "list" postback aimed at this
 * control: it stores the key for the pending-items page and redirects there. It then runs
 * LoadControl, which configures the table, hands the current user to the book tree and sets the
 * part title. Picking a book in the tree goes through the SelectedItemKey setter, which saves the
 * key, resets the table's title and filter, and reloads the content. Row and column limits are
 * capped by the global values and pushed into the table.
 */
namespace Dorneno.SydaFen
{
    using Dorneno.EvdaBex;
    using Dorneno.TorraDex;
    using System;
    using System.Diagnostics;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;

    public class DornenoViewBookControl : MideTecPartBase
    {
        /// <summary>
        /// Cache of the selected book key; empty means it has not yet been read from the user
        /// variables in this request.
        /// </summary>
        private string m_sSelectedItemKey = string.Empty;

        // Members
        private int m_iMaxColumns;
        private int m_iMaxRows;
        private bool m_bShowLimitedEntry;
        /// <summary>
        /// Set only in Page_Init, for tablet users, and read by UpdateButtonBar to hide the table's
        /// button bar.
        /// </summary>
        private bool m_bTabletMode;

        // Controls
        protected Panel pnlBookContent;
        protected DornenoBookTable dbtContent;
        protected Label lblNoItemSelected;
        protected HtmlGenericControl wpSettings_left;
        protected DornenoTreeControl dtBooks;

        [MideTecDisplayName("DornenoViewBookControl_MaxColumns_Name")]
        [SydaFen.MideTecDescription("DornenoViewBookControl_MaxColumns_Name")]
        [Personalizable(PersonalizationScope.User)]
        [WebBrowsable()]
        public int MaxColumns
        {
            // Zero counts as unset: the first read replaces it with MaxColumnsGlobal and keeps
            // that value.
            get
            {
                if (m_iMaxColumns == 0)
                {
                    m_iMaxColumns = MaxColumnsGlobal;
                }

                return m_iMaxColumns;
            }
            // The value is capped at MaxColumnsGlobal, so with a global of 10, 25 is stored as 10
            // and 4 as 4; zero is stored as given and becomes the global value on the next read.
            set
            {
                if (value < MaxColumnsGlobal)
                {
                    m_iMaxColumns = value;
                }
                else
                {
                    m_iMaxColumns = MaxColumnsGlobal;
                }

                // Any exception from pushing the value into the table is ignored; the stored value
                // still holds and UpdateContent copies it into the table later.
                try
                {
                    dbtContent.MaxColumns = m_iMaxColumns;
                }
                catch { }
            }
        }

        [MideTecDisplayName("DornenoViewBookControl_MaxRows_Name")]
        [SydaFen.MideTecDescription("DornenoViewBookControl_MaxRows_Name")]
        [Personalizable(PersonalizationScope.User)]
        [WebBrowsable()]
        public int MaxRows
        {
            // Same zero-means-unset fallback as MaxColumns, using MaxRowsGlobal.
            get
            {
                if (m_iMaxRows == 0)
                {
                    m_iMaxRows = MaxRowsGlobal;
                }

                return m_iMaxRows;
            }
            // Capped at MaxRowsGlobal in the same way as MaxColumns; zero later reads back as the
            // global value.
            set
            {
                if (value < MaxRowsGlobal)
                {
                    m_iMaxRows = value;
                }
                else
                {
                    m_iMaxRows = MaxRowsGlobal;
                }
                try
                {
                    dbtContent.MaxRows = m_iMaxRows;
                }
                catch { }
            }
        }

        [MideTecDisplayName("DornenoViewBookControl_LimitedEntry_Name")]
        [SydaFen.MideTecDescription("DornenoViewBookControl_LimitedEntry_Name")]
        [Personalizable(PersonalizationScope.User)]
        [WebBrowsable()]
        public bool ShowLimitedEntryOnly
        {
            get
            {
                return m_bShowLimitedEntry;
            }
            set
            {
                m_bShowLimitedEntry = value;
            }
        }

        [WebBrowsable(false)]
        public string SelectedItemKey
        {
            get
            {
                // Only an empty cache triggers the lookup, so while no key is stored every read
                // queries the user variables again.
                if (m_sSelectedItemKey.Length == 0)
                {
                    m_sSelectedItemKey = GetItemKey();
                }
                
                return m_sSelectedItemKey;
            }
            // The order matters: the key is saved, then cached, and only then is the list updated,
            // because UpdateContent reads SelectedItemKey and must see the new value.
            set 
            {
                SaveItemKey(value);

                m_sSelectedItemKey = value;
                UpdateListOnBookChange(value);
            }
        }

        /// <summary>
        /// Persists the key under "WEBPARTKEY_" plus UserVarKey; on failure the exception is traced
        /// and the in-memory key is still set by the caller.
        /// </summary>
        private void SaveItemKey(string sItemKey)
        {
            try
            {
                // The cached user object is rebuilt when it is missing or belongs to a user name
                // other than Common.DornenoUser.
                if ((Common.DornenoApp.User == null) || (Common.DornenoApp.User.UserName != Common.DornenoUser))
                {
                    Common.DornenoApp.User = new DornenoUser(Common.DornenoApp, Common.DornenoUser);
                }

                if (Common.DornenoApp.User != null)
                {
                    Common.DornenoApp.User.SetUserVar("WEBPARTKEY_" + UserVarKey, sItemKey);
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Reads the stored key and returns an empty string when nothing is stored or the lookup
        /// throws.
        /// </summary>
        private string GetItemKey()
        {
            string res = string.Empty;

            try
            {
                if ((Common.DornenoApp.User == null) || (Common.DornenoApp.User.UserName != Common.DornenoUser))
                {
                    Common.DornenoApp.User = new DornenoUser(Common.DornenoApp, Common.DornenoUser);
                }

                if (Common.DornenoApp.User != null)
                {
                    res = Common.DornenoApp.User.GetUserVar("WEBPARTKEY_" + UserVarKey, string.Empty);
                    // When nothing is stored under the current key name, the value stored under
                    // OldUserVarKey is used instead, so setting an empty key can bring back an
                    // older stored value on the next read.
                    if (res.Length == 0)
                    {
                        res = Common.DornenoApp.User.GetUserVar("WEBPARTKEY_" + OldUserVarKey, string.Empty);
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }

            return res;
        }

        /// <summary>
        /// Empty keys are ignored, which leaves the table on its previous book.
        /// </summary>
        private void UpdateListOnBookChange(string sItemKey)
        {
            if(sItemKey.Length > 0)
            {            
                // The title and filter are cleared before the new BookKey is set, so neither is
                // carried over from the previous book.
                dbtContent.Title = string.Empty;
                dbtContent.ClearFilter(false);
                dbtContent.BookKey = sItemKey;
                UpdateContent();
            }
        }

        [WebBrowsable(false)]
        public string SortColumn
        {
            get
            {
                return dbtContent.SortColumn;
            }
            set
            {
                dbtContent.SortColumn = value;
            }
        }
    
        /// <summary>
        /// Uses the table's title, or the base default when that is empty, and records each
        /// distinct result in DefaultTitleCollection once; if anything throws, an empty title is
        /// returned.
        /// </summary>
        public override string DefaultTitle
        {
            get
            {
                string sTitle = string.Empty;
                try
                {
                    sTitle = dbtContent.Title;

                    if (string.IsNullOrEmpty(sTitle))
                    {
                        sTitle = base.DefaultTitle;
                    }
                    if(!DefaultTitleCollection.Contains(sTitle))
                    {
                        DefaultTitleCollection.Add(sTitle);
                    }
                }
                catch { }
                return sTitle;
            }
        }
    
        /// <summary>
        /// Page_Init
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Init(object sender, EventArgs e)
        {
            // Only when Common.IsSydaFen is true: tablet users lose the settings pane, and all
            // other users get resizable columns with the script they need and no left alignment.
            if (Common.IsSydaFen)
            {
                if (Common.DornenoApp.User.CanViewTabletUI)
                {
                    m_bTabletMode = true;
                    wpSettings_left.Visible = false;
                }
                else
                {
                    dbtContent.ResizeColumns = true;
                    Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.ResizeColumns.js");

                    dbtContent.LeftAlign = false;
                }
            }
        }

        /// <summary>
        /// Page_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            dbtContent.DisplayMode = DornenoBookTable.ListDisplayMode.BACKOFFICE;
            // The settings pane is shown only to non-tablet users outside browse mode; this is
            // re-evaluated on every load.
            wpSettings_left.Visible = (!Common.DornenoApp.User.CanViewTabletUI) && (Manager.DisplayMode != WebPartManager.BrowseDisplayMode);

            // The postback is handled before LoadControl, so a redirect to the pending-items page
            // happens before the content is built.
            if (IsPostBack)
            {
                ProcessPagePostback();
            }

            LoadControl();
        }

        /// <summary>
        /// The page is loaded, handle the events in the posted data
        /// </summary>
        private void ProcessPagePostback()
        {
            try
            {
                string sEvent = Request.Params["__EVENTTARGET"];
                string sArg = Request.Params["__EVENTARGUMENT"];

                if ((!string.IsNullOrEmpty(sEvent)) && (!string.IsNullOrEmpty(sArg)))
                {
                    // Matches the postback that UpdateTitle wires to the title link for keys
                    // starting with "AB_": the target is this control's ClientID and the argument
                    // is "list", both compared case-insensitively.
                    if ((string.Compare(sEvent, this.ClientID, true) == 0) && (string.Compare(sArg, "list", true) == 0))
                    {
                        Dorneno.DornenoApp.App common = Common.DornenoApp;
                        // The selected book is handed to the pending-items page through a user
                        // variable, and the redirect runs only when a user with a UserItemKey is
                        // present.
                        if ((common.User != null) && (common.User.UserItemKey != null))
                        {
                            common.User.SetUserVar("PENDINGITEMS_SELECTED_USER_BOOKKEY", SelectedItemKey);
                            Common.Redirect("~/PendingItems.aspx");
                        }

                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
        }

        /// <summary>
        /// When no book is selected, the label text is HTML-encoded and then passed to
        /// ResolveWebPartEditVerbLink, and the table is hidden as well.
        /// </summary>
        protected void Page_PreRender(object sender, EventArgs e)
        {
            if (lblNoItemSelected.Visible)
            {
                lblNoItemSelected.Text = ResolveWebPartEditVerbLink(Dorneno.EvdaBex.DornenoGlobal.HtmlEncode(lblNoItemSelected.Text));
                dbtContent.Visible = false;
            }
        }
        
        /// <summary>
        /// Update the screen
        /// </summary>
        private void LoadControl()
        {
            // UpdateContent runs first, so the table already has its BookKey when UpdateTitle
            // copies the table's title into the part.
            UpdateContent();
            UpdateSelectBooks();
            UpdateTitle();
        }

        protected void btnSelectBook_OnClick(object sender, EventArgs e)
        {
            UpdateSelectBooks();
        }

        /// <summary>
        /// Enable or disable the buttons and show information
        /// </summary>
        private void UpdateButtonBar()
        {
            // Tablet mode hides the bar; otherwise the bar gets the menu handler, a SelectBook
            // button and, when a book is selected, a GoToBook button.
            if (m_bTabletMode)
            {
                dbtContent.ButtonBar.Visible = false;
            }
            else
            {
                dbtContent.ButtonBar.Visible = true;
                dbtContent.ButtonBar.ButtonMenuClick += new MenuEventHandler(this.dbb_ButtonMenuClick);
                dbtContent.ButtonBar.AddButton((string)GetLocalResourceObject("btnSelectBookFalse.Text"), "SelectBook", "~/images/btn_modeEdit.gif");

                if (SelectedItemKey.Length > 0)
                    dbtContent.ButtonBar.AddButton((string)GetLocalResourceObject("btnGoToBook.Text"), "GoToBook", "~/images/btn_decosapplication.gif");
            }
        }

        /// <summary>
        /// Empty keys skip the assignment but still reset the SelectBook button and reload the
        /// control.
        /// </summary>
        protected void dtBooks_OnSelectedDornenoBookChanged(object sender, string sItemKey)
        {
            if (sItemKey.Length > 0)
            {
                // Assigning the same key again is skipped, which avoids a redundant save and
                // filter reset for the book already shown.
                if (string.Compare(SelectedItemKey, sItemKey) != 0)
                {
                    SelectedItemKey = sItemKey;
                }
            }

            dbtContent.ButtonBar.SetButtonSelected("SelectBook", null);
            dbtContent.ButtonBar.LoadButtonBar();
            LoadControl();
        }

        protected void dbb_ButtonMenuClick(object sender, MenuEventArgs e)
        {
            switch (e.Item.Value)
            {
                case "SelectBook":
                    UpdateSelectBooks();
                    break;

                // Opens the link held in the table's TitleUrl.
                case "GoToBook":
                    string sLinkUrl = dbtContent.TitleUrl;

                    Common.OpenHyperlink(dbtContent.TitleUrl, string.Empty, string.Empty);
                    break;
            }
        }

        /// <summary>
        /// Set the visibility flag of the selection list
        /// </summary>
        private void UpdateSelectBooks()
        {
            // Points the book tree at the current user each time the screen is refreshed.
            dtBooks.UserName = Common.DornenoUser;
        }

        /// <summary>
        /// Handle the setting of the DornenoBook table component
        /// </summary>
        private void UpdateContent()
        {
            // With a selected key, the table is configured and shown; without one, only the
            // no-item label shows, and Page_PreRender rewrites its text.
            if (SelectedItemKey.Length > 0)
            {
                dbtContent.Visible = true;
                dbtContent.ShowTable = true;
                lblNoItemSelected.Visible = false;

                // The item type of the selected book drives the row URL, the placeholder link and
                // the due-term column below.
                string sItemTypeKey2 = Common.DornenoApp.Item.QueryField("ITEMTYPE_KEY2", SelectedItemKey);
                dbtContent.ItemType = sItemTypeKey2;

                // The menu key is read from the same user variable that SaveItemKey writes, so it
                // holds the saved book key.
                dbtContent.MenuKey = Common.DornenoApp.User.GetUserVar("WEBPARTKEY_" + UserVarKey, string.Empty);
                dbtContent.MideTecUrl = Common.MideTecURL;

                // When the book contains Workflowlinkinstances, we need to go via the pending items page to be able to see more details about the process
                if (string.Compare(sItemTypeKey2, "WORKFLOWLINKINSTANCE", true) == 0)
                {
                    // In these URLs %1 stands for the row's key.
                    dbtContent.GaltaNiaUrl = "DornenoPendingItem.aspx?I=%1&From=DASHBOARD";
                }
                else
                {
                    dbtContent.GaltaNiaUrl = Common.DornenoApp.Config.ItemPagePopupWindowShortUrl + "%1";
                }

                // Uses the capped and defaulted property values, so a stored zero reaches the
                // table as the global limit.
                dbtContent.MaxRows = MaxRows;
                dbtContent.MaxColumns = MaxColumns;
                dbtContent.ShowLimitedEntryOnly = this.ShowLimitedEntryOnly;

                dbtContent.BookKey = SelectedItemKey;
                // A placeholder book gets a script call that opens the frameset for its item type
                // with the row as PARENTKEY, instead of the usual book link.
                if (dbtContent.IsEmptyPlaceHolderBook)
                {
                    // Don't open new page, just add records in place
                    dbtContent.BookLinkURL = "OpenPlaceHolderBookUrl(" + Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(Dorneno.EvdaBex.DornenoGlobal.AssembleURL(Common.DornenoApp.Config.AspxSite, "frameset.aspx?CHILDTYPE=" + dbtContent.ItemType + "&PARENTKEY=%1&FILTER=0")) + ")";
                }

                // This comparison is case-sensitive, unlike the URL choice above, so only the
                // upper-case type key turns on due-term days.
                if (string.Compare(sItemTypeKey2, "WORKFLOWLINKINSTANCE") == 0)
                {
                    dbtContent.ShowActivityDueTermDays = true;
                }

                dbtContent.ShowOpenFile = true;
            }
            else
            {
                // Hiding the table here and showing the label makes Page_PreRender fill in the
                // no-item text.
                dbtContent.Visible = false;
                dbtContent.ShowTable = false;
                lblNoItemSelected.Visible = true;
            }
        }

        /// <summary>
        /// Update page title
        /// </summary>
        private void UpdateTitle()
        {
            Dorneno.DornenoApp.App app = Common.DornenoApp;
            // An empty item type means the key did not resolve to an item, and then the title icon
            // and link are left as they were.
            string sItemTypeKey2 = app.Item.QueryField("ITEMTYPE_KEY2", SelectedItemKey);

            if (sItemTypeKey2.Length > 0)
            {
                TitleIconImageUrl = "~/images/HandlerUI/caret_left.png";
                string sUrl;
                // Keys starting with "AB_" get a click handler that posts back to this control
                // with the argument "list", which ProcessPagePostback turns into the redirect; the
                // doubled braces become literal braces in the output.
                if(SelectedItemKey.StartsWith("AB_"))
                {
                    sUrl = string.Format("onclick:{{__doPostBack({0},'list');return false;}}", Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(this.ClientID));
                }
                else
                {
                    // Other keys link to the frameset listing of the book's children, filtered
                    // off.
                    sUrl = EvdaBex.DornenoGlobal.AssembleURL(app.Config.AspxSite, "frameset.aspx?CHILDTYPE=" + sItemTypeKey2 + "&PARENTKEY=" + SelectedItemKey + "&FILTER=0");
                }
                // For tablet users the link is wrapped in a NavigateToUrl script call.
                if (app.User.CanViewTabletUI)
                {
                    sUrl = string.Format("javascript:NavigateToUrl({0});", Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(sUrl));
                }
                TitleUrl = sUrl;
            }
            // The table's own title is hidden when Common.IsSydaFen is true.
            dbtContent.ShowTitle = !Common.IsSydaFen;
            // The part title follows the table's title unless the user has customized it.
            if (!TitleIsCustomized)
            {
                Title = dbtContent.Title;
            }
        }
    }
}
