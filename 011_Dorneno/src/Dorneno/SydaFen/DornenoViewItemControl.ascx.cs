/*
 * A web part in which the user picks a book in a tree, lists its items in a DornenoBookTable and
 * views one chosen item's metadata, with buttons to open the item or its file. The book key and
 * the item key are user-personalized properties. The tree's change event sets the book key, and a
 * row click in the table posts back "I=" followed by the item key, which dbt_OnPostback stores.
 * Every refresh goes through LoadControl: it points the table at the book, rebuilds the metadata
 * (which also records whether the item still exists), builds buttons that depend on that flag, and
 * sets which labels and rows show. Page_PreRender adjusts this again in browse mode.
 */
namespace Dorneno.SydaFen
{
    using Dorneno.EvdaBex;
    using Dorneno.TorraDex;
    using Dorneno.GaltaNia;
    using System;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;

    public class DornenoViewItemControl : MideTecPartBase
    {
        // Fields
        private string m_sSelectedItemKey = string.Empty;
        private string m_sSelectedParentKey = string.Empty;
        /// <summary>
        /// Not persisted: it is false at the start of each request and set only when UpdateMetadata
        /// finds a key while the metadata area is visible.
        /// </summary>
        private bool m_bItemExists;

        // Controls
        protected HiddenField hdnPageControlClicked;
        protected HtmlGenericControl wpSettings_left;
        protected DornenoTreeControl dtc;
        protected DornenoButtonBar dbb;
        protected HtmlGenericControl divMetaData;
        protected HtmlGenericControl hrSeparator;
        protected Label lblNoBookSelected;
        protected Label lblNoItemSelected;
        protected Label lblItemDeleted;
        protected HtmlTableRow trBookContent;
        protected Panel pnlBookContent;
        protected DornenoBookTable dbt;

        // Properties
        [WebBrowsable(false)]
        [WebDisplayName("ReportKey to show")]
        [Personalizable(PersonalizationScope.User)]
        [WebDescription("Key of the report to show")]
        public string SelectedItemKey
        {
            // A plain personalized field; it is set from the table's postback in dbt_OnPostback.
            get
            {
                return m_sSelectedItemKey;
            }
            set 
            { 
                m_sSelectedItemKey = value;
            }
        }

        /// <summary>
        /// The key of the book whose items are listed; it is set from the tree's change event.
        /// </summary>
        [WebBrowsable(false)]
        [WebDisplayName("ReportKey to show")]
        [Personalizable(PersonalizationScope.User)]
        [WebDescription("Key of the report to show")]
        public string SelectedParentKey
        {
            get
            {
                return m_sSelectedParentKey;
            }
            set
            {
                m_sSelectedParentKey = value;
            }
        }

        /// <summary>
        /// DefaultTitle
        /// </summary>
        public override string DefaultTitle
        {
            get
            {
                string sTitle = string.Empty;
                try
                {
                    // Loads the container for the selected book to get its title, falling back to
                    // the base default; each title is added to DefaultTitleCollection once, and a
                    // failure returns an empty title.
                    sTitle = new GaltaNiaContainer(this.SelectedParentKey, Common.DornenoApp).Title;

                    if (string.IsNullOrEmpty(sTitle))
                    {
                        sTitle = base.DefaultTitle;
                    }
                    if (!DefaultTitleCollection.Contains(sTitle))
                    {
                        DefaultTitleCollection.Add(sTitle);
                    }
                }
                catch { }
                return sTitle;
            }
        }

        /// <summary>
        /// Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		protected void Page_Load(object sender, EventArgs e)
        {
            // The settings pane shows only for non-tablet users outside browse mode; LoadControl
            // and UpdateSelectItem use this to decide whether the book list stays active.
            wpSettings_left.Visible = (!Common.DornenoApp.User.CanViewTabletUI) && (Manager.DisplayMode != WebPartManager.BrowseDisplayMode);

            // Must be set before LoadControl, because UpdateMetadata fills the metadata area only
            // while it is visible.
            divMetaData.Visible = !string.IsNullOrEmpty(this.SelectedItemKey);
            
            dbt.DisplayMode = DornenoBookTable.ListDisplayMode.BACKOFFICE;

            // The postback is processed before LoadControl, so the hidden navigation flag is reset
            // before the content is rebuilt.
            if (IsPostBack)
            {
                ProcessPagePostback();
            }

			LoadControl();
        }

		protected void Page_PreRender(object sender, EventArgs e)
		{
            // In browse mode the settings pane and book list row are always hidden, and the
            // metadata area is re-derived from the item key alone.
            if (this.Manager.DisplayMode == WebPartManager.BrowseDisplayMode)
            {
                wpSettings_left.Visible = false;
                trBookContent.Visible = false;
                divMetaData.Visible = !string.IsNullOrEmpty(this.SelectedItemKey);
                // The no-item label shows only when neither the metadata nor the no-book label is
                // visible.
                lblNoItemSelected.Visible = !divMetaData.Visible && !lblNoBookSelected.Visible;
            }
            
            // The text is HTML-encoded and then passed to ResolveWebPartEditVerbLink.
            if (lblNoBookSelected.Visible)
			{
				// The resolved text is not kept in view state, so each render starts from the original text.
				lblNoBookSelected.EnableViewState = false;
				lblNoBookSelected.Text = ResolveWebPartEditVerbLink(Dorneno.EvdaBex.DornenoGlobal.HtmlEncode(lblNoBookSelected.Text));
			}

			// The separator appears only when metadata and one of the two labels are visible
			// together.
			hrSeparator.Visible = divMetaData.Visible && (lblNoItemSelected.Visible || lblNoBookSelected.Visible);
		}

        /// <summary>
        /// The page is loaded, handle the events in the posted data
        /// </summary>
        private void ProcessPagePostback()
        {
            string sEvent = Request.Params["__EVENTTARGET"];
            if (sEvent != null)
            {
                // Both IDs are switched from the client separator to the unique-ID separator, so
                // the event target can be matched against this control's ID.
                string sClientID = this.ClientID.Replace(this.ClientIDSeparator, this.IdSeparator);
                string sUniqueID = sEvent.Replace(this.ClientIDSeparator, this.IdSeparator);

                // Page navigation counts as clicked when the hidden field converts to true or the
                // target names a next or previous button, checked case-insensitively.
                bool bPageNavigationClicked = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(hdnPageControlClicked.Value) ||
                    (sUniqueID.IndexOf("BTNNEXT", StringComparison.InvariantCultureIgnoreCase) >= 0) // 'next' button clicked in Pagenavigator
                    || (sUniqueID.IndexOf("BTNPREVIOUS", StringComparison.InvariantCultureIgnoreCase) >= 0); // 'previous' button clicked in Pagenavigator

                // Only targets inside this control, or navigation clicks, are handled; for
                // example, a target ending in "$dbt$BTNNEXT" sets the navigation flag.
                if (sUniqueID.Contains(sClientID) || bPageNavigationClicked)
                {
                    sUniqueID = sUniqueID.ToUpper();

                    // For a filter action or a navigation click, the hidden flag is reset to "0"
                    // so it does not carry over to the next postback.
                    if ((sUniqueID.IndexOf("FILTER") >= 0) || bPageNavigationClicked)
                    {
                        hdnPageControlClicked.Value = "0";
                    }
                }
            }
        }
        #region Event handling

        /// <summary>
        /// The book in the select item tree has been changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="sItemKey"></param>
        protected void dtc_OnSelectedDornenoBookChanged(object sender, string sItemKey)
        {
            if (sItemKey.Length > 0)
            {
                // Only a different book resets the table: the menu key is reapplied and the filter
                // is cleared; the item key is left unchanged.
                if (string.Compare(this.SelectedParentKey, sItemKey) != 0)
                {                    
                    this.SelectedParentKey = sItemKey;
                    dbt.MenuKey = this.UserVarKey;
                    dbt.ClearFilter(false);
                }
            }
            LoadControl();
        }

        /// <summary>
        /// The book contents has posted back, a new item is selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="sArgs"></param>
        protected void dbt_OnPostback(object sender, string sArgs)
        {
            // Requires the "I=" prefix and at least one character after it; for example,
            // "I=ABC123" selects "ABC123", while "I=" alone is ignored.
            if ((sArgs != null) && sArgs.StartsWith("I=") && (sArgs.Length > 2))
            {
                this.SelectedItemKey = (sArgs.Substring(2));
                // Set before LoadControl, so UpdateMetadata builds the metadata for the new item.
                divMetaData.Visible = !string.IsNullOrEmpty(this.SelectedItemKey);

                LoadControl();
                // The bar is reloaded after LoadControl, so it renders the buttons that
                // UpdateButtonBar has just added.
                dbb.LoadButtonBar();
            }
        }

        protected void OnSelectItemClick(object sender, EventArgs e)
        {
            UpdateSelectItem();
        }
        #endregion

        #region Control management

        /// <summary>
        /// Update the screen
        /// </summary>
        private void LoadControl()
        {
            // Any exception is swallowed, and then the steps after the failing one do not run for
            // this request.
            try
            {
                // UpdateMetadata must run before UpdateButtonBar, because it sets m_bItemExists,
                // which decides whether any buttons are added.
                UpdateSelectItem();
                UpdateMetadata();
                UpdateButtonBar();

                // The no-book label shows when no book key is set.
                lblNoBookSelected.Visible = string.IsNullOrEmpty(this.SelectedParentKey);
                // The no-item label needs a book and an item that was not found deleted, together
                // with either no item key or a visible settings pane.
                lblNoItemSelected.Visible = 
                    (!lblNoBookSelected.Visible) && 
                    (!lblItemDeleted.Visible) &&
                    (String.IsNullOrEmpty(this.SelectedItemKey) || wpSettings_left.Visible);
                // The book list row is shown only together with the no-item label, so picking an
                // item outside settings mode hides the list.
                trBookContent.Visible = lblNoItemSelected.Visible && !lblNoBookSelected.Visible;
            }
            catch { }
        }

        /// <summary>
        /// Enable or disable the buttons and show information
        /// </summary>
        private void UpdateButtonBar()
        {
            string sHRef    = string.Empty;
            int    iResult  = 0;

            try
            {
                // The bar is cleared first, so buttons do not pile up when LoadControl runs more
                // than once in a request.
                dbb.ClearButtons();

                // Buttons are added only for an item key whose item UpdateMetadata found to exist.
                if ((this.SelectedItemKey.Length > 0) && m_bItemExists)
                {
                    sHRef = TorraDex.Common.DornenoApp.Config.ItemPageShortUrl + this.SelectedItemKey;
                    dbb.AddButton((string)GetLocalResourceObject("btnGoToItem.Text"), "GoToItem", "~/images/editform/btn_showframe-24.gif", false, string.Empty, Common.OpenHyperlinkClientScript(sHRef, "_self", "toolbar=no,resizable=yes,scrolling=yes", false), true);
                    
                    IGaltaNia oLinkedItem;
                    int        iOpenFileResult2;
                    string     sErrorText;
                    
                    // The approximate linked-document count and the second count returned here are
                    // added together, so for example 2 plus 1 gives 3.
                    iResult = TorraDex.Common.DornenoApp.Item.GetApproxLinkDocFileCount(this.SelectedItemKey, out sErrorText, out oLinkedItem, out iOpenFileResult2);
                    iResult += iOpenFileResult2;

                    // No open-file button is added when the combined count is zero; otherwise
                    // GetOpenFileRef receives the combined count.
                    if (iResult > 0)
                    {
                        if (iResult == 1)
                        {
                            sHRef = Common.GetOpenFileRef(oLinkedItem, iResult);
                            if (sHRef.StartsWith("javascript:"))
                            {
                                // A "javascript:" reference is wrapped into a block that ends with
                                // return false; for example, "javascript:f()" becomes
                                // "javascript:{ f(); return false;}".
                                sHRef = sHRef.Replace("javascript:", "javascript:{ ") + "; return false;}";
                            }
                            else
                            {
                                // Any other reference is turned into client script by
                                // OpenHyperlinkClientScript.
                                sHRef = Common.OpenHyperlinkClientScript(sHRef, "", "", false);
                            }
                            dbb.AddButton((string)GetLocalResourceObject("btnOpenFile.Text"), "OpenFile", "~/images/editform/btn_openfile-24.gif", false, string.Empty, ((this.SelectedItemKey.Length > 0) ? sHRef : ""), true);
                        }
                        else
                        {
                            sHRef = Common.GetOpenFileRef(oLinkedItem, iResult);
                            if (sHRef.StartsWith("javascript:"))
                            {
                                sHRef = sHRef.Replace("javascript:", "javascript:{ ") + "; return false;}";
                            }
                            else
                            {
                                sHRef = Common.OpenHyperlinkClientScript(sHRef, "", "", false);
                            }
                            dbb.AddButton((string)GetLocalResourceObject("btnOpenFile.Text"), "OpenFile", "~/images/editform/btn_openfile-24.gif", false, string.Empty, ((this.SelectedItemKey.Length > 0) ? sHRef : ""), true);
                        }
                    }
                }
            }
            catch { }        
        }


        /// <summary>
        /// Show the metadata of the selected item
        /// </summary>
        private void UpdateMetadata()
        {
            // The deleted label is reset on every refresh, so it shows only when this refresh
            // finds the item gone.
            lblItemDeleted.Visible = false;
            if (divMetaData.Visible)
            {
                // Old rows are removed before rebuilding, because the metadata table is created
                // anew on each refresh.
                divMetaData.Controls.Clear();
                if (!string.IsNullOrEmpty(this.SelectedItemKey))
                {
                    GaltaNiaGeneral dig = new GaltaNiaGeneral(this.SelectedItemKey, TorraDex.Common.DornenoApp);
                    // The existence flag is kept for UpdateButtonBar; a missing item hides the
                    // metadata area and shows the deleted label instead.
                    m_bItemExists = dig.Exists;

                    if (m_bItemExists)
                    {
                        HtmlTable htMeta = new HtmlTable();
                        htMeta.Style[HtmlTextWriterStyle.Width] = "100%";
                        FillMetadataTable(htMeta, dig);
                        divMetaData.Controls.Add(htMeta);
                    }
                    else
                    {
                        divMetaData.Visible = false;
                        lblItemDeleted.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// FillMetadataTable
        /// </summary>
        /// <param name="htMeta"></param>
        /// <param name="dig"></param>
        private void FillMetadataTable(HtmlTable htMeta,GaltaNiaGeneral dig)
        {
            HtmlTableCell htc1;
            HtmlTableCell htc2;
            HtmlTableRow htr;
            string sColumn = string.Empty;
            
            // Builds one row per form field, with the description cell at 20% width and the value
            // cell at 80%.
            foreach (DornenoField df in dig.FormFields)
            {
                htMeta.Align = "Left";
                try
                {
                    // The field is translated to the column name used to read the item's data row.
                    sColumn = EvdaBex.DornenoGlobal.TranslateItemField(df.Field);

                    // Remove memo and sequence
                    if ((string.Compare(sColumn, "MEMO") != 0) &&
                            ((string.Compare(sColumn, "IT_SEQUENCE") != 0) || (Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32(dig.ItemDataRow[sColumn]) != 0)))
                    {
                        // Reaching this line means the column is neither MEMO nor a zero
                        // IT_SEQUENCE.
                        htr = new HtmlTableRow();
                        htc1 = new HtmlTableCell();
                        htc2 = new HtmlTableCell();

                        htc1.InnerHtml = Server.HtmlEncode(df.Description);
                        htc1.Attributes.Add("class", "ShowFileMetaDataDescription");
                        htc1.Style[HtmlTextWriterStyle.Width] = "20%";

                        // Support links from Dorneno field in metadata in File detail page
                        if ((df.HasFormat) && (df.Format.IndexOf("display:")>=0) && Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dig.ItemDataRow[sColumn]).Contains("://"))
                        {
                            // A field whose format contains "display:" and whose value contains
                            // "://" is rendered as a link that opens in a new window.
                            HyperLink hl = new HyperLink();

                            string sLink = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dig.ItemDataRow[sColumn]);
                            string sParsedLink;
                            string sDescription;
                            // The parsed link and its description are used when parsing succeeds;
                            // otherwise the raw value is the URL.
                            if (Dorneno.EvdaBex.DornenoGlobal.ParseDornenoHyperlink(sLink, dig.Application, df, out sParsedLink, out sDescription))
                            {
                                // Use the parsed link and set the display text
                                sLink = sParsedLink;
                                hl.Text = Dorneno.EvdaBex.DornenoGlobal.HtmlEncode(sDescription);
                            }
                            else
                            {
                                // Fallback link text is the format with "display:" removed, so a
                                // format of "display:Open" shows "Open".
                                hl.Text = Dorneno.EvdaBex.DornenoGlobal.HtmlEncode(df.Format.Replace("display:", string.Empty));
                            }
                            hl.NavigateUrl = sLink;
                            hl.Target = "_blank";
                            hl.Attributes.Add("class", "ShowFileMetaDataValue");
                            htc2.Controls.Add(hl);

                        }
                        else
                        {
                            // Other values are formatted for the field and HTML-encoded.
                            htc2.InnerHtml = Dorneno.EvdaBex.DornenoGlobal.HtmlEncode(TorraDex.Common.DornenoApp.FieldFormat.GetFormattedField(df, dig.ItemDataRow[sColumn]));
                        }
                        htc2.Attributes.Add("class", "ShowFileMetaDataValue");
                        htc2.Style[HtmlTextWriterStyle.Width] = "80%";

                        htr.Cells.Add(htc1);
                        htr.Cells.Add(htc2);

                        // An exception while building one field skips only that row, because the
                        // catch sits inside the loop.
                        htMeta.Rows.Add(htr);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Update the Bookcontent depending on the control settings
        /// </summary>
        private void UpdateSelectItem()
        {
            // The table is pointed at the book only when a book is selected, and only while the
            // settings pane is visible or no item is picked.
            if (!string.IsNullOrEmpty(this.SelectedParentKey))
            {
                if ((wpSettings_left.Visible) || (string.IsNullOrEmpty(this.SelectedItemKey)))
                {
                    dbt.MenuKey = this.UserVarKey;
                    // The list always uses the global limits rather than per-user ones.
                    dbt.MaxColumns = MaxColumnsGlobal;
                    dbt.MaxRows = MaxRowsGlobal;
                    dbt.BookKey = this.SelectedParentKey;
                    // Each row's link posts back to the table with "I=" and the row key in place
                    // of %1, which dbt_OnPostback turns into the selected item.
                    dbt.GaltaNiaUrl = Page.ClientScript.GetPostBackClientHyperlink(dbt, "I=%1", false);
                }
            }
        }
        #endregion
    }
}
