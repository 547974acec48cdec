namespace Dorneno.TorraDex
{
    using System;
    using System.Diagnostics;
    using System.Data;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Dorneno.EvdaBex;
    using Dorneno.GaltaNia;

    /// <summary>
    /// The FolderTabsList user control class.
    /// </summary>
    public class FolderTabsList : System.Web.UI.UserControl
    {
        #region (fields)

        /// <summary>
        /// Created lazily by FolderTabItem and reset to null after an update, so the next use
        /// starts from a fresh instance.
        /// </summary>
        private GaltaNiaFolderTab m_diFolderTabItem;
        /// <summary>
        /// Cached for the request; it is set to null after changes so the next read fetches the
        /// tabs again.
        /// </summary>
        private DataSet m_dsFolderTabs;
        private string m_sFolderItemKey = string.Empty;
        private string m_sDeleteButtonText = string.Empty;
        private string m_sUpdateButtonText = string.Empty;
        private string m_sCloseButtonText = string.Empty;
        private string m_sNoFolderTabsText = string.Empty;

        protected HtmlTableCell thTabName;
        protected HtmlGenericControl tbFolderTab;
        protected Label lblNoItems;
        protected Button btnDelete;
        protected Button btnUpdate;
        #endregion
        #region (events)

        /// <summary>
        /// Sets the folder item.
        /// </summary>
        /// <value>The folder item.</value>
        public string FolderItem
        {
            set { this.m_sFolderItemKey = value; }
        }

        /// <summary>
        /// Sets the delete button text.
        /// </summary>
        /// <value>The delete button text.</value>
        public string DeleteButtonText
        {
            set { this.m_sDeleteButtonText = value; }
        }

        /// <summary>
        /// Sets the update button text.
        /// </summary>
        /// <value>The update button text.</value>
        public string UpdateButtonText
        {
            set { this.m_sUpdateButtonText = value; }
        }

        /// <summary>
        /// Sets the close button text.
        /// </summary>
        /// <value>The close button text.</value>
        public string CloseButtonText
        {
            set { this.m_sCloseButtonText = value; }
        }

        /// <summary>
        /// Sets the no folder tabs text.
        /// </summary>
        /// <value>The no folder tabs text.</value>
        public string NoFolderTabsText
        {
            set { this.m_sNoFolderTabsText = value; }
        }

        /// <summary>
        /// Adds the folder tab.
        /// </summary>
        /// <param name="sFolderTabText">The folder tab text.</param>
        /// <returns><c>true</c> if the folder tab was added.</returns>
        public bool AddFolderTab(string sFolderTabText)
        {
            bool bResult = false;
            try
            {
                // The tab is created under the folder given through FolderItem, so that property
                // must be set first. Any exception gives false.
                bResult = this.FolderTabItem.NewFolderTabItem(this.m_sFolderItemKey, sFolderTabText);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }

            return bResult;
        }

        /// <summary>
        /// Adds selected standard folder tabs.
        /// </summary>
        /// <param name="sStandardFolderKey">The item key of the standard folder.</param>
        /// <returns><c>true</c> if item exists.</returns>
        public bool AddStandardFolderTabs(string sStandardFolderKey)
        {
            bool bResult = false;
            try
            {
                // If the key resolves to null, the exception is caught and the method returns
                // false.
                IGaltaNia standardFolder = GaltaNia.GetIGaltaNiaFromKey(sStandardFolderKey, Common.DornenoApp);

                if (standardFolder.Exists)
                {
                    // Loads the standard folder's related tab rows into ItemDataSet; the TEXT1
                    // column of each row is used as a new tab text.
                    standardFolder.SetItemFromRel("TABS", "STDTABSTAB", true, -1, -1);
                    if (standardFolder.ItemDataSet != null && standardFolder.ItemDataSet.Tables.Count > 0)
                    {
                        foreach (DataRow drRow in standardFolder.ItemDataSet.Tables[0].Rows)
                        {
                            // The result of each add is ignored, so true means only that the tab
                            // rows were read, not that every tab was created.
                            this.AddFolderTab(DornenoGlobal.ConvertNullAndTrim(drRow["TEXT1"]));
                        }

                        bResult = true;
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }

            return bResult;
        }

        /// <summary>
        /// Render the folder tabs.
        /// </summary>
        private void RenderFolderTabs()
        {
            try
            {
                if (this.FolderTabs != null && this.FolderTabs.Tables.Count > 0)
                {
                    bool bContinue = true;

                    // A single row with the key NONE stands for "no tabs". Comparisons with NONE
                    // are case insensitive throughout.
                    if (this.FolderTabs.Tables[0].Rows.Count == 1 && String.Compare(DornenoGlobal.ConvertNullAndTrim(
                        this.FolderTabs.Tables[0].Rows[0]["VALUEMEMBER"]), "NONE", true) == 0)
                    {
                        bContinue = false;
                    }

                    if (bContinue)
                    {
                        this.btnDelete.Enabled = true;
                        this.btnUpdate.Enabled = true;

                        this.tbFolderTab.Controls.Clear();
                        foreach (DataRow drRow in this.FolderTabs.Tables[0].Rows)
                        {
                            this.AppendFolderTab(DornenoGlobal.ConvertNullAndTrim(drRow["VALUEMEMBER"]),
                                DornenoGlobal.ConvertNullAndTrim(drRow["DISPLAYMEMBER"]));
                        }
                    }
                    else
                    {
                        // Update stays in whatever state it had before. Only delete is disabled
                        // when no tabs exist.
                        this.btnDelete.Enabled = false;
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Appends the folder tab.
        /// </summary>
        /// <param name="sFolderTabKey">The folder tab key.</param>
        /// <param name="sFolderTabKeyText">The folder tab key text.</param>
        private void AppendFolderTab(string sFolderTabKey, string sFolderTabKeyText)
        {
            HtmlTableRow htrRow = null;
            try
            {
                htrRow = new HtmlTableRow();
                // Rows are built again on each PreRender, so the dynamic controls exist only in
                // the rendered HTML and their values are read back from Request.Form.
                htrRow.Attributes.Add("class", "decosbooktable");
                if (String.Compare(sFolderTabKey, "NONE", true) != 0)
                {
                    HtmlTableCell htcCell = new HtmlTableCell("td");

                    htcCell.Style.Add(HtmlTextWriterStyle.Width, "7%");
                    // The TR_, CHK_ and TXT_ prefixes plus the tab key form the IDs that
                    // GetSelectedValue later looks for in the posted form.
                    htcCell.ID = "TR_" + sFolderTabKey;
                    htcCell.Style.Add(HtmlTextWriterStyle.TextAlign, "center");

                    HtmlInputCheckBox hicBox = new HtmlInputCheckBox();
                    // All check boxes share one name, which the client script does not rely on.
                    // Select all finds them by tag and type instead.
                    hicBox.Name = "FolderTab";
                    hicBox.ID = "CHK_" + sFolderTabKey;

                    htcCell.Controls.Add(hicBox);
                    htrRow.Controls.Add(htcCell);

                    htcCell = new HtmlTableCell("td");

                    HtmlInputText hitText = new HtmlInputText();
                    hitText.ID = "TXT_" + sFolderTabKey;
                    hitText.Value = sFolderTabKeyText;
                    hitText.Attributes.Add("class", "foldertabfield");

                    htcCell.Controls.Add(hitText);
                    htrRow.Controls.Add(htcCell);

                    this.tbFolderTab.Controls.Add(htrRow);
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
        }
        #endregion

        #region (properties)

        /// <summary>Gets the folder tabs.</summary>
        private DataSet FolderTabs
        {
            get
            {
                try
                {
                    // The load is attempted again on every read while it fails or returns null.
                    if (this.m_dsFolderTabs == null)
                    {
                        this.m_dsFolderTabs = FolderTabItem.GetFolderTabs(this.m_sFolderItemKey);
                    }
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine(e);
                }

                return m_dsFolderTabs;
            }
        }

        /// <summary>Gets or sets the folder tab item.</summary>
        private GaltaNiaFolderTab FolderTabItem
        {
            get
            {
                if (this.m_diFolderTabItem == null)
                {
                    this.m_diFolderTabItem = new GaltaNiaFolderTab();
                    this.m_diFolderTabItem.Application = Common.DornenoApp;
                }

                return this.m_diFolderTabItem;
            }

            set
            {
                this.m_diFolderTabItem = value;
            }
        }
        #endregion

        #region (methods)

        /// <summary>
        /// Triggered when the page loads.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // ProcessPagePostback always returns false and does nothing.
            if (this.Page.IsPostBack)
            {
                this.ProcessPagePostback();
            }

            this.AddClientScript();
        }

        /// <summary>
        /// Triggered before rendering the page.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        protected void Page_PreRender(object sender, EventArgs e)
        {
            this.SetCaptions();
            // Rendering in PreRender runs after the button click handlers, so the list shows the
            // state left by an update or delete.
            this.RenderFolderTabs();
        }

        /// <summary>
        /// Set the label captions.
        /// </summary>
        private void SetCaptions()
        {
            this.thTabName.InnerText = DornenoGlobal.ConvertNullAndTrim(GetGlobalResourceObject("SydaFen", "TabName"));
            this.btnDelete.Text = this.m_sDeleteButtonText;
            this.btnUpdate.Text = this.m_sUpdateButtonText;
            // The no-tabs text is HTML encoded, but the button texts are set as given.
            this.lblNoItems.Text = DornenoGlobal.HtmlEncode(this.m_sNoFolderTabsText);
        }

        /// <summary>
        /// Processes the page postback.
        /// </summary>
        /// <returns><c>true</c> if succeeds.</returns>
        private bool ProcessPagePostback()
        {
            return false;
        }

        /// <summary>
        /// Triggered when the update button is pressed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        protected void btnUpdate_OnClick(object sender, EventArgs e)
        {
           this.UpdateFolderTabs("UPDATE");
        }

        /// <summary>
        /// Triggered when the delete button is pressed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        protected void btnDelete_OnClick(object sender, EventArgs e)
        {
            this.UpdateFolderTabs("DELETE");
        }

        /// <summary>
        /// Updates the folder tabs.
        /// </summary>
        /// <param name="sOperation"></param>
        private void UpdateFolderTabs(string sOperation)
        {
            try
            {
                bool bReload = false;
                if (this.FolderTabs != null && this.FolderTabs.Tables.Count > 0)
                {
                    string sFolderTab = string.Empty;
                    foreach (DataRow drRow in this.FolderTabs.Tables[0].Rows)
                    {
                        sFolderTab = DornenoGlobal.ConvertNullAndTrim(drRow["VALUEMEMBER"]);
                        // The NONE row is a placeholder and is never updated or deleted.
                        if (string.Compare(sFolderTab, "NONE", true) != 0)
                        {
                            // Setting ItemKey aims the shared FolderTabItem at each tab in turn
                            // before it is updated or deleted.
                            this.FolderTabItem.ItemKey = sFolderTab;
                            if (string.Compare(sOperation, "UPDATE", true) == 0)
                            {
                                // Every tab is updated with the posted text. A tab whose text box
                                // was not posted gets an empty string.
                                this.FolderTabItem.UpdateTabText(this.GetSelectedValue("TXT_" + this.FolderTabItem.ItemKey));
                                bReload = true;
                            }
                            else if (string.Compare(sOperation, "DELETE", true) == 0 && string.Compare(
                                this.GetSelectedValue("CHK_" + this.FolderTabItem.ItemKey).ToUpper(), "ON", true) == 0)
                            {
                                this.FolderTabItem.DeleteItem();
                                bReload = true;
                            }
                        }
                    }

                    // The item was retargeted at the last tab, so it is dropped and the next use
                    // builds a fresh one.
                    this.FolderTabItem = null;
                    if (bReload)
                    {
                        this.m_dsFolderTabs = null;		// folder tabs are reloaded from the server
                    }

                    // Finally, the folder (side of the list book) get refreshed
                    ScriptManager.RegisterStartupScript(this, GetType(), "OnTabsUpdate", 
                        "DornenoEventSend(null, 'formbody', 'RefreshFoldertab', null); HideSelectionFrame();", 
                        true);
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Gets the selected value.
        /// </summary>
        /// <param name="sControlName">Name of the s control.</param>
        /// <returns></returns>
        private string GetSelectedValue(string sControlName)
        {
            string sSelection = string.Empty;

            try
            {
                foreach (string sFormName in Request.Form.AllKeys)
                {
                    // this is really the only reliable way to get the client ID of 
                    // the parent control (page, user control...
                    string sPartID = this.ClientID.Replace(ClientIDSeparator, IdSeparator);

                    // The name must end with a separator followed by the control name, so a name
                    // that starts with the control name does not match. If several keys match,
                    // the last one wins.
                    if (sFormName.Replace(ClientIDSeparator, IdSeparator).Contains(sPartID) &&
                        sFormName.EndsWith(IdSeparator + sControlName, StringComparison.Ordinal))
                    {
                        sSelection = DornenoGlobal.ConvertNullAndTrim(Request.Form[sFormName]);
                    }
                }
            }
            catch
            {
                // ignore the error if not available
            }

            return sSelection;
        }

        /// <summary>
        /// Builds client script.
        /// </summary>
        private void AddClientScript()
        {
            try
            {
                string sScript = string.Empty;
                sScript += "function chkSelectAll_ClientClick(eSource){" + Environment.NewLine;
                sScript += "  var bChecked = eSource.checked;" + Environment.NewLine;
                // Select all acts on every check box inside the tab list container, found through
                // its client ID.
                sScript += "  var eElement = document.getElementById(" + DornenoGlobal.JSEncodeQuoted(
                    this.tbFolderTab.ClientID) + ");" + Environment.NewLine;
                sScript += "  if (eElement && eElement.getElementsByTagName != \'undefined\') { " + Environment.NewLine;
                sScript += "    var aInput = eElement.getElementsByTagName(\'input\');" + Environment.NewLine;
                sScript += "    var eInput = null;" + Environment.NewLine;
                sScript += "    for (var iCnt = 0; iCnt < aInput.length; ++iCnt) {" + Environment.NewLine;
                sScript += "      eInput = aInput[iCnt];" + Environment.NewLine;
                sScript += "      if (eInput && eInput.type == \'checkbox\') {" + Environment.NewLine;
                sScript += "        eInput.checked = bChecked;" + Environment.NewLine;
                sScript += "      }" + Environment.NewLine;
                sScript += "    }" + Environment.NewLine;
                sScript += "  }" + Environment.NewLine;
                sScript += "}" + Environment.NewLine;

                // One registration per page under this key, even when several instances of the
                // control appear on it.
                if (!this.Page.ClientScript.IsClientScriptBlockRegistered("FolderTabsScript"))
                {
                    this.Page.ClientScript.RegisterClientScriptBlock(Page.GetType(), "FolderTabsScript", sScript, true);
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
        }
        #endregion
    }
}
