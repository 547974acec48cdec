/*
 * Popup page that lets a user add tabs to the folder item named by the "I" query value, either as
 * typed-in tabs or as tabs from a standard list. The FolderTabsList control does most of the work:
 * Page_Load gives it the item key and its captions, and the click handlers call it to add tabs.
 * The standard-tab drop-down is filled late, in PreRender, so the chosen value is read from the
 * posted form through GetSelectedValue rather than from the control. A registered script opens the
 * selected standard tab in a separate popup.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using Microsoft.Security.Application;

using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.TorraDex;
using Dorneno.DornenoApp;

namespace Dorneno.SydaFen
{
    public class FolderTabs : DornenoBasePage
    {	
        protected System.Web.UI.HtmlControls.HtmlGenericControl divFolderTabs;
        protected System.Web.UI.WebControls.Label thNewFolderTab;
        protected System.Web.UI.WebControls.Label lblStandardTab;
        protected System.Web.UI.HtmlControls.HtmlInputText txtNewFolderTab;
        protected System.Web.UI.WebControls.Button btnAddNewFolderTab;
        protected DornenoDropDownList ddlStandardTabs;
        protected System.Web.UI.WebControls.LinkButton btnShowTabs;
        protected System.Web.UI.WebControls.Button btnAddStandardTab;
        /// <summary>
        /// Holds the sanitized "I" key. It stays empty until Page_Load runs, and
        /// LoadStandardFolderTabs does nothing while it is empty.
        /// </summary>
        private string m_sFolderItemKey = string.Empty;
        protected Dorneno.TorraDex.FolderTabsList dftFolderTabs;

        /// <summary>
        /// The master page can only be changed up to PreInit, so it is set here before the base
        /// class continues.
        /// </summary>
        protected override void OnPreInit (EventArgs e)
        {
            Common.SetWaplMasterPage(this, typeof(DornenoPopupMaster));
            base.OnPreInit (e);
        }
		
        #region Page Init and Page Load

        protected void Page_Init(object sender, System.EventArgs e)
        {
            DornenoCommon.SetPopupMasterPageProperties((TorraDex.DornenoPopupMaster)Master, "FolderTabs");
            SetCaptions();
        }

        /// <summary>
        /// Runs on every request, postbacks included, so the control has its item key and captions
        /// before the click handlers call into it. A failure is only traced, and the control keeps
        /// whatever was set before the exception.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                m_sFolderItemKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["I"]);
                dftFolderTabs.FolderItem = m_sFolderItemKey;

                dftFolderTabs.DeleteButtonText = GetLocalResourceObject("DeleteTabButtonText") as string;
                dftFolderTabs.UpdateButtonText = GetLocalResourceObject("UpdateTabButtonText") as string;
                dftFolderTabs.CloseButtonText = GetLocalResourceObject("CloseWindowButtonText") as string;
                dftFolderTabs.NoFolderTabsText = GetLocalResourceObject("NoFolderTabs") as string;

                AddClientScript();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// The list is filled only while it is empty, so items already restored for this request
        /// are not added a second time.
        /// </summary>
        protected void Page_PreRender(object sender, EventArgs e)
        {
            if (ddlStandardTabs.Items.Count == 0)
            {
                LoadStandardFolderTabs();
            }
        }
        #endregion

        #region Load data

        /// <summary>
        /// Builds the drop-down from the rows of the "STDFOLDERTABS" container, with TEXT1 as the
        /// shown text and ITEM_KEY as the value, both null-converted and trimmed. Returns true when
        /// the container exists. Returns false when the item key is empty or the container is
        /// missing; the list then stays empty and PreRender tries again on the next request.
        /// </summary>
        private bool LoadStandardFolderTabs()
        {
            IGaltaNia oStadaardFolderTabs = null;
            if (!string.IsNullOrEmpty(m_sFolderItemKey))
            {
                oStadaardFolderTabs = GaltaNia.GaltaNia.GetIGaltaNiaFromKey("STDFOLDERTABS", base.DornenoApp, "CONTAINER");
                if (oStadaardFolderTabs.Exists)
                {
                    oStadaardFolderTabs.SetItemFromParent(oStadaardFolderTabs.ItemType2);
                    DataSet dsTabs = oStadaardFolderTabs.ItemDataSet;
                    // A null data set, or one with no tables, leaves the list empty, but the
                    // method still returns true.
                    if (dsTabs != null && dsTabs.Tables.Count > 0)
                    {
                        foreach (DataRow row in dsTabs.Tables[0].Rows)
                        {
                            ddlStandardTabs.Items.Add(new ListItem(DornenoGlobal.ConvertNullAndTrim(row["TEXT1"]), DornenoGlobal.ConvertNullAndTrim(row["ITEM_KEY"])));
                        }
                    }
                    // The items are rebuilt after postback handling, so the earlier choice is
                    // restored from the posted form. An empty posted value keeps the default first
                    // item.
                    string sSelecedItemKey = GetSelectedValue(ddlStandardTabs.ClientID);
                    if (sSelecedItemKey.Length > 0)
                    {
                        ddlStandardTabs.SelectedValue = sSelecedItemKey;
                    }
                    return true;
                }
            }
            return false;
        }
        #endregion

        private void SetCaptions()
        {
            try
            {
                btnAddNewFolderTab.Text = GetLocalResourceObject("AddTabButtonText") as string;
                thNewFolderTab.Text = GetLocalResourceObject("AddNewtabText") as string;
                btnAddStandardTab.Text = GetLocalResourceObject("AddTabButtonText") as string;
                lblStandardTab.Text = GetLocalResourceObject("AddStandardTabText") as string;

                btnShowTabs.Text = GetLocalResourceObject("Showtabs") as string;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        #region Events

        /// <summary>
        /// The text box is cleared only when the control reports success, so rejected text stays
        /// for the user to edit.
        /// </summary>
        protected void btnAddNewFolderTab_Click(object sender, EventArgs e)
        {
            if (dftFolderTabs.AddFolderTab(txtNewFolderTab.Value))
            {
                txtNewFolderTab.Value = "";
            }
        }

        /// <summary>
        /// Reads the posted value because the drop-down can still be empty when click events run,
        /// since it is filled later in PreRender. Nothing is added when no value was posted.
        /// </summary>
        protected void btnAddStandardTab_Click(object sender, EventArgs e)
        {
            string sSelecedItemKey = GetSelectedValue(ddlStandardTabs.ClientID);
            if (sSelecedItemKey.Length > 0)
            {
                dftFolderTabs.AddStandardFolderTabs(sSelecedItemKey);
            }
        }

        /// <summary>
        /// Turns the client-id separators into form-name separators and then matches any form key
        /// that contains the result. For example, "ctl00_Main_ddlStandardTabs" becomes
        /// "ctl00$Main$ddlStandardTabs". When several keys match, the last one wins. With no match,
        /// or after an exception, the result is an empty string.
        /// </summary>
        private string GetSelectedValue(string sControlName)
        {
            string value = string.Empty;
            string sId = string.Empty;
            try
            {
                foreach (string sKey in Request.Form.AllKeys)
                {
                    sId = sControlName.Replace(base.ClientIDSeparator, base.IdSeparator);
                    if (sKey.Contains( sId ))
                    {
                        value = DornenoGlobal.ConvertNullAndTrim(Request.Form[sKey]);
                    }
                    
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return value;
        }

        #endregion

        #region Client Script

        /// <summary>
        /// Emits ShowTabs_OnClick. It appends the selected option's value to the configured short
        /// item-page URL and calls showpopup with 2/3 for both size arguments and a window name
        /// built from that value. It does nothing when no option is selected. The block is
        /// registered once per page type under "ShowFolderTabsScript".
        /// </summary>
        private void AddClientScript()
        {
            try
            {
                string sClientScript = string.Empty;
                sClientScript = "function ShowTabs_OnClick(){" + Environment.NewLine;
                sClientScript += "  var sItemPageURL = '" + base.DornenoApp.Config.ItemPageShortUrl + "';" + Environment.NewLine;
                sClientScript += "  var eElement = document.getElementById(" + DornenoGlobal.JSEncodeQuoted(ddlStandardTabs.ClientID) + ");" + Environment.NewLine;
                sClientScript += "  if(eElement && eElement.selectedIndex >= 0) {" + Environment.NewLine;
                sClientScript += "    var sID = eElement[eElement.selectedIndex].value;" + Environment.NewLine;
                sClientScript += "    sItemPageURL += sID;" + Environment.NewLine;
                sClientScript += "    showpopup(sItemPageURL, 'FodlerTab' + sID, 2/3, 2/3, 'scrolling=auto', true);" + Environment.NewLine;
                sClientScript += "  }" + Environment.NewLine;
                sClientScript += "}" + Environment.NewLine;
                if (!Page.ClientScript.IsClientScriptBlockRegistered("ShowFolderTabsScript"))
                {
                    Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "ShowFolderTabsScript", sClientScript, true);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        #endregion
    }
}
