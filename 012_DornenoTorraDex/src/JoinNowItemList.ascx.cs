/*
 * Shows the items of the chosen book in the dbtJoinItems book table during the ItemList step of
 * the JoinNow wizard. SetItemListData resolves the parent item and reconciles it with a book
 * picked in the hierarchical dropdown, which hidden fields keep across postbacks. It then sets the
 * row-click script by app mode and either configures the table or schedules the address window.
 * Page_Load repeats this on postbacks, using the book key held in the session.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Dorneno.EvdaBex;
using Dorneno.TorraDex.EditFormControls;
using Dorneno.Utils.JoinNow;
using JoinNow.Entities;
using Newtonsoft.Json;

namespace Dorneno.TorraDex
{
    public partial class JoinNowItemList : UserControl
    {
        /// <summary>
        /// Column limit applied only to WORKFLOWLINKINSTANCE lists.
        /// </summary>
        private const int PENDINGITEMMAXCOLUMNS = 5;
        private String m_sParentKey = String.Empty, m_sChildType = String.Empty;
        private JoinNowAppMode m_appMode;
        private JoinNowAppType m_appType;

        /// <summary>
        /// When set, the open-file row click passes an extra true argument to the client.
        /// </summary>
        public  bool bExceededMaxFileCount { set; get; }  

        public Dictionary<string, string> FilterFieldValues { get; set; }

        protected void Page_Init(object sender, EventArgs e)
        {
            dbtJoinItems.MaxRows = 50;
            dbtJoinItems.ShowTitle = false;
            dbtJoinItems.ShownInListBody = false;
            // Delegate.Combine appends this handler and keeps any already attached.
            dbtJoinItems.OnHierarchicalBookChanged = (DornenoHierarchicalBookDropDowns.BookSelectionChangedEvent)Delegate.Combine(
                dbtJoinItems.OnHierarchicalBookChanged, new DornenoHierarchicalBookDropDowns.BookSelectionChangedEvent(dbtJoinItems_OnHierarchicalBookChanged));

            // The mode and type are read once at init and used by the later mode checks.
            m_appMode = CommonShared.DornenoApp.User.CurrentJoinNowAppMode;
            m_appType = CommonShared.DornenoApp.User.CurrentJoinNowAppType;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // On any other wizard step this control skips its reload.
            int CurrentStep = DornenoGlobal.ConvertNullToInt32(this.Session["JoinNowCurrentStep"]);
            if (CurrentStep != (int)JoinNowStep.ItemList)
            {
                return;
            }

            if (this.Page.IsPostBack)
            {
                SetItemListData(DornenoGlobal.ConvertNullAndTrim(this.Session["JoinNowCurrentBookKey"]));
            }
        }
        private void SetTemplatesDropdown(Dorneno.GaltaNia.IGaltaNia diParentItem)
        {
            // The templates dropdown appears only when a container is opened from Windows File
            // Explorer in Office-folder mode. It is rebuilt from scratch on each call by clearing
            // the host div.
            if (m_appMode == JoinNowAppMode.OpenJoinNowFolderInMsOffice && m_appType == JoinNowAppType.WindowsFileExplorer
                && diParentItem is Dorneno.GaltaNia.IGaltaNiaContainer)
            {
                HtmlGenericControl divTemplates = this.Page.Master.FindControl("divTemplates") as HtmlGenericControl;
                if (divTemplates != null)
                {
                    divTemplates.Controls.Clear();
                    DornenoDropDownList ddlTemplates = CommonShared.InitWaplUserControl<DornenoDropDownList>(this.Page);
                    ddlTemplates.ID = "ddlTemplates";
                    Common.UpdateComboList(ddlTemplates, diParentItem.ItemKey);
                    ddlTemplates.Attributes.Add("onchange", "TemplateSelectionChange(this)");
                    divTemplates.Controls.Add(ddlTemplates);

                    {
                        // Get reference of footer updatepanel to refresh it
                        UpdatePanel upFooter = this.Page.Master.FindControl("upFooter") as UpdatePanel;
                        if (upFooter != null)
                        {
                            upFooter.Update();
                        }
                    }
                }
            }
        }

        private void SetBookTableProperties(Dorneno.GaltaNia.IGaltaNia diParentItem)
        {
            if (String.Compare(m_sChildType, "WORKFLOWLINKINSTANCE", true) == 0)
            {
                dbtJoinItems.IncludeCharFilter = false;
            }

            // In linked-documents mode, the table lists DOCUMENTs linked to the parent by
            // FOLDERDOC1. A folder parent also passes its container's save settings and root
            // exclusive book as case data.
            if (ShowLinkedDocuments)
            {
                dbtJoinItems.BookKey = diParentItem.ItemKey;
                dbtJoinItems.ItemType = "DOCUMENT";
                dbtJoinItems.ItemRelType = "FOLDERDOC1";
                JoinNowCaseData caseData = new JoinNowCaseData();
                if (diParentItem is Dorneno.GaltaNia.IGaltaNiaFolder)
                {
                    Dorneno.GaltaNia.IGaltaNiaContainer folderContainer = diParentItem.Container;
                    caseData.AlwaysSaveDocumentsInThisBook = folderContainer.AlwaysSaveDocumentsInThisBook;
                    if (folderContainer.RootExclusiveDocumentBook != null)
                    {
                        caseData.RootExclusiveDocumentBookKey = folderContainer.RootExclusiveDocumentBook.ItemKey;
                        SetTemplatesDropdown(folderContainer.RootExclusiveDocumentBook);
                    }
                    caseData.CaseItemKey = diParentItem.ItemKey;
                    dbtJoinItems.JoinNowSelectedCaseTypeData = caseData;
                }
            }
            else
            {
                dbtJoinItems.BookKey = diParentItem.ItemKey;
                dbtJoinItems.ItemType = m_sChildType;
                SetTemplatesDropdown(diParentItem);
            }

            // WORKFLOWLINKINSTANCE lists are capped at PENDINGITEMMAXCOLUMNS (5) columns; all
            // other types get 0.
            dbtJoinItems.MaxColumns = String.Compare(dbtJoinItems.ItemType, "WORKFLOWLINKINSTANCE", true) == 0 ? PENDINGITEMMAXCOLUMNS : 0;

            // A postback from upContentPanel clears the filter. Otherwise the classifier filter
            // values are added, and a session flag records that a filtered list is loaded.
            if (String.Compare(DornenoGlobal.ConvertNullAndTrim(Request.Params["__EVENTTARGET"]), "upContentPanel", true) == 0)
            {
                dbtJoinItems.ClearFilter(false);
            }
            else
            {
                if (diParentItem.Application.Config.JOINNowClassifierEnabled)
                {
                    if (FilterFieldValues != null && FilterFieldValues.Count > 0)
                    {
                        foreach (KeyValuePair<string, string> kvp in FilterFieldValues) {
                            dbtJoinItems.AddFilterField(kvp.Key, kvp.Value);
                        }
                        Session["LoadFilteredList"] = true;
                    }
                }
            }
        }

        /// <summary>
        /// The pick is stored in hidden fields so SetItemListData can restore it on the next
        /// postback.
        /// </summary>
        private void dbtJoinItems_OnHierarchicalBookChanged(object sender, BookSelectionChangedEventArgs e)
        {
            if (!String.IsNullOrEmpty(e.BookKey))
            {
                hdnParentKey.Value = e.BookKey;
                hdnChildType.Value = e.ChildType;

                m_sParentKey = hdnParentKey.Value;
                m_sChildType = hdnChildType.Value;
            }
        }

        /// <summary>
        /// Read from a per-book session flag; for example, the book key "K1" is looked up as
        /// "ShowLinkedDocumentsK1".
        /// </summary>
        bool ShowLinkedDocuments
        {
            get
            {
                string sBookKey = DornenoGlobal.ConvertNullAndTrim(this.Session["JoinNowCurrentBookKey"]);
                if (sBookKey.Length > 0)
                {
                    if (DornenoGlobal.ConvertNullToBool(this.Session["ShowLinkedDocuments" + sBookKey]))
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// oNewItemData is used only for the automatic address-window case; null skips it.
        /// </summary>
        public void SetItemListData(string sBookKey, JoinNowNewItemData oNewItemData = null)
        {
            if (IsPostBack)
            {
                upMainJoinItems.Update();
            }
            
            m_sParentKey = sBookKey;

            Dorneno.GaltaNia.IGaltaNia diParentItem = null;
            if (!string.IsNullOrEmpty(m_sParentKey))
            {
                diParentItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(m_sParentKey, Common.DornenoApp);
            }

            if (diParentItem != null)
            {
                m_sChildType = diParentItem.ItemType2;
            }

            // A dropdown pick from an earlier postback wins only if its child type matches the new
            // parent's type, compared case-insensitively; otherwise the stale pick is cleared.
            if (this.Page.IsPostBack && hdnParentKey.Value.Length > 0)
            {
                if (String.Compare(m_sChildType, hdnChildType.Value, true) == 0)
                {
                    m_sParentKey = hdnParentKey.Value;
                    m_sChildType = hdnChildType.Value;
                }
                else
                {
                    hdnParentKey.Value = string.Empty;
                    hdnChildType.Value = string.Empty;
                }
            }

            if (CommonShared.DornenoApp.User.CurrentJoinNowAppMode == JoinNowAppMode.OpenExistingJoinNowDocument)
            {
                // "0" opens in Office and "1" otherwise; the client receives the parent key and
                // this flag with each row.
                string openAsType = "1";
                if (CommonShared.DornenoApp.User.CurrentJoinNowModeIsOpenInOffice)
                {
                    openAsType = "0";
                }
                if (bExceededMaxFileCount)
                {
                    dbtJoinItems.OnRowClick = "OpenJoinNowFileSelection(%1, %2,%3," + DornenoGlobal.JSEncodeQuoted(m_sParentKey) + "," + DornenoGlobal.JSEncodeQuoted(openAsType) + ",true);";
                }
                else
                {
                    dbtJoinItems.OnRowClick = "OpenJoinNowFileSelection(%1, %2,%3," + DornenoGlobal.JSEncodeQuoted(m_sParentKey) + "," + DornenoGlobal.JSEncodeQuoted(openAsType) + ");";
                }
            }

            // The row script depends on the child type: folders show linked documents, workflow
            // instances may either save or show them, and other types save the file directly.
            if (m_appMode == JoinNowAppMode.AddToJoinNowFolder
                || (m_appMode == JoinNowAppMode.OpenJoinNowFolderInMsOffice && m_appType == JoinNowAppType.WindowsFileExplorer))
            {
                if (String.Compare(m_sChildType, "FOLDER", true) == 0)
                    dbtJoinItems.OnRowClick = "ShowLinkedDocuments(%1, %2, this, %MARK%);";
                else if (String.Compare(m_sChildType, "WORKFLOWLINKINSTANCE", true) == 0)
                    dbtJoinItems.OnRowClick = "SaveFileOrShowLinkedDocuments(%1, %2, this, %MARK%, %ShowLinkedDocuments%);";
                else
                    dbtJoinItems.OnRowClick = "SaveFileToJoinNow(%1, %2,this);";
            }                        

            // An empty or unresolved key leaves diParentItem null, and then neither branch runs.
            // The auto address load skips SetBookTableProperties for
            // that request.
            if (!IsPostBack && diParentItem != null && diParentItem.Application.User.MailClassifierEnabled && oNewItemData != null && oNewItemData.AddressCount == -1)
            {
                // The 300 ms delay defers the client call that opens the address window, and the
                // serialised item data is passed to it.
                this.Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "LoadAddressWindow", "setTimeout(function(){ console.log('Auto loading address selection'); CreateNewJoinNowItem(" + JsonConvert.SerializeObject(oNewItemData) + "); }, 300);", true);
            }
            else if (diParentItem != null)
            {
                SetBookTableProperties(diParentItem);
            }

            if (m_appMode == JoinNowAppMode.AddToJoinNowFolder
                || (m_appMode == JoinNowAppMode.OpenJoinNowFolderInMsOffice && m_appType == JoinNowAppType.WindowsFileExplorer))
            {
                // The finish button is disabled while linked documents are shown, and only if the
                // master page has btnSave. The key check registers the script once per page.
                if (this.Page.Master.FindControl("btnSave") as HtmlInputButton != null)
                {
                    if (!this.Page.ClientScript.IsStartupScriptRegistered("FinishWizardScript"))
                        if (ShowLinkedDocuments)
                            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "FinishWizardScript", "EnableDisableFinishWizardButton(false);", true);
                }
            }
        }
    }
}
