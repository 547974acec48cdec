/*
 * Runs one workflow action on a single pending workflow link instance, shown as a popup page. The
 * action comes from the PendingItemSetting query value, for example postpone, cancel, forward,
 * extend, complete, assign, feedback, approval route, reject or skip. OnPreInit reads the query
 * values and sets up the shared edit controls; Page_Init sets the labels and hooks Save; Page_Load
 * checks the user's privilege for that action, fills defaults and shows only the panel the action
 * needs. On postback btnSave_Click switches on the same value to one action method. That method
 * calls DornenoApp.WorkFlow, then registers client script that closes the popup, refreshes or
 * redirects the list, or shows an inline failure text. The link instance is looked up lazily and
 * cached for all of these steps.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.TorraDex;
using Dorneno.TorraDex.EditFormControls;
using Microsoft.Security.Application;

namespace Dorneno.SydaFen
{
    public partial class PendingItemSettings : DornenoBasePage
    {
        /// <summary>
        /// Backing field for WFLinkInstance. ExtendCase and CompleteProcess read this field
        /// directly, so they depend on the property having been read earlier in the request;
        /// LoadForwardItemControls does that in OnPreInit.
        /// </summary>
        IGaltaNiaWFLinkInstance m_WFLinkInstance;
        /// <summary>
        /// Set to true only in Page_Load when the privilege check passes. Page_Load runs before
        /// postback events, so btnSave_Click sees the result of the current request's check.
        /// </summary>
        bool m_bUserHaveAccess;
        /// <summary>
        /// Upper-cased action name from the query string. It selects the Save action, the visible
        /// panel, the title key and the help text key.
        /// </summary>
        string m_sCurrentSelection = String.Empty;
        /// <summary>
        /// Raw CurrentStatus query value, used only as an argument to SkipWorkflowActivity.
        /// </summary>
        string m_sCurrentStatus = String.Empty;
        /// <summary>
        /// Set in InitializeControls from GetDefaultDateFormat and applied to the postpone date
        /// picker. It stays empty when the user's language matches no branch.
        /// </summary>
        string m_sDefaultDateFormat = String.Empty;
        /// <summary>
        /// Resolves the link instance from the WFLinkInstanceKey query value as item type
        /// WORKFLOWLINKINSTANCE and caches it in m_WFLinkInstance. If the lookup gives null or an
        /// item that does not implement IGaltaNiaWFLinkInstance, the field stays null, the lookup
        /// runs again on the next read, and every caller still has to check for null.
        /// </summary>
        IGaltaNiaWFLinkInstance WFLinkInstance
        {
            get
            {
                if (m_WFLinkInstance == null)
                {
                    // The key is passed through Sanitizer.GetSafeHtmlFragment before it is used
                    // for the lookup.
                    string sWFLinkInstanceKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["WFLinkInstanceKey"]);
                    m_WFLinkInstance = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sWFLinkInstanceKey, this.DornenoApp, "WORKFLOWLINKINSTANCE") as IGaltaNiaWFLinkInstance;
                }
                return m_WFLinkInstance;
            }
        }

        #region Dorneno event handler methods
        /// <summary>
        /// ASP.NET allows the master page to be changed only up to PreInit, so the popup master is
        /// set here. The edit controls also get their Item and Properties here, before the page's
        /// Init and Load stages run.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            //explition set the rule of DornenoPopupMaster  
            Common.SetWaplMasterPage(this, typeof(DornenoPopupMaster));

            base.OnPreInit(e);
            // ToUpper lets the switch statements match regardless of the case in the query string;
            // for example "postpone" becomes "POSTPONE".
            m_sCurrentSelection = Sanitizer.GetSafeHtmlFragment(Request.QueryString["PendingItemSetting"]).ToUpper();
            m_sCurrentStatus = Sanitizer.GetSafeHtmlFragment(Request.QueryString["CurrentStatus"]);
            // Must run after m_sCurrentSelection is set, because the selection decides whether the
            // picker edits TEXT6 (ASSIGNUSER) or TEXT3.
            LoadForwardItemControls();
        }

        /// <summary>
        /// Registers the two script files, then sets labels, the date format and the Save handler
        /// for this request.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Event.js");
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.EditForm.js");

            // The Click handler is attached during Init, so it is in place before ASP.NET raises
            // postback events later in the page cycle.
            InitializeControls();
        }

        /// <summary>
        /// Handles the Save postback. Without access it does nothing, an empty selection does
        /// nothing, and each known selection maps to one action method. Exceptions are only written
        /// to the trace, so the popup stays open with no message.
        /// </summary>
        void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Page_Load also hides Save when access is denied; this return still stops a Save
                // postback that arrives without access.
                if (m_bUserHaveAccess == false)
                {
                    return;
                }

                // Save
                if (m_sCurrentSelection.Length > 0)
                {
                    // CANCEL and UNDO share CancelItem. WAIT and RESUME pass the selection itself
                    // as the new status. APPROVALROUTE and LINKAPPROVALROUTE share
                    // AssignApprovalRoute, which tests the selection again.
                    switch (m_sCurrentSelection)
                    {
                        case "POSTPONE":
                            PostponeItem();
                            break;
                        case "CANCEL":
                        case "UNDO":
                            CancelItem();
                            break;
                        case "FORWARD":
                            ForwardItem();
                            break;
                        case "EXTENDCASE":
                            ExtendCase();
                            break;
                        case "COMPLETE":
                            CompleteProcess();
                            break;
                        case "ASSIGNUSER":
                            AssignActivityWithinUserRoleToUser();
                            break;
                        case "BACKTOROLE":
                            BackToUserRole();
                            break;
                        case "WAIT":
                        case "RESUME":
                            ChangeStatus(m_sCurrentSelection);
                            break;
                        case "FEEDBACK":
                            AssignFeedBackActivity();
                            break;
                        case "APPROVALROUTE":
                        case "LINKAPPROVALROUTE":
                            AssignApprovalRoute();
                            break;
                        case "REJECT":
                            RejectCase();
                            break;
                        case "SKIP":
                            SkipActivity();
                            break;
                        // Any other non-empty selection, for example "ABC", is handled as a
                        // postponement.
                        default:
                            //none PostponeDataRow matches default behaviour  
                            PostponeItem();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Needs a reason in tbCancelReason. With a reason it rejects the case and closes the
        /// popup, updating the list row in frame mode or redirecting to the pending list otherwise.
        /// Without a reason it shows the localized reject comment message and the popup stays open.
        /// </summary>
        private void RejectCase()
        {
            try
            {
                // The failure text is cleared first, so a message from an earlier attempt does not
                // stay visible after a successful retry.
                FailureText.Visible = false;
                FailureText.Text = string.Empty;
                if (!string.IsNullOrEmpty(tbCancelReason.Text))
                { 
                    // When the link instance or its workflow instance is missing, nothing is
                    // rejected and no script is registered.
                    if (WFLinkInstance != null && WFLinkInstance.WorkflowInstance != null)
                    {
                        DornenoApp.WorkFlow.RejectCase(WFLinkInstance, tbCancelReason.Text);
                        if (DornenoApp.User.ShowPendingTaskInFrameMode)
                        {
                            CommonShared.RegisterSendDornenoEventAndClosePopupScript(this, "ChangeListRow", WFLinkInstance.ItemKey);
                        }
                        else
                        {
                            CommonShared.RegisterSendDornenoEventAndClosePopupScript(this, "RedirectToPendingItemList", string.Empty);
                        }
                    }
                }
                else
                { 
                    FailureText.Visible= true;
                    // FailureText is a Literal, which writes its text into the page as it is, so
                    // the message is HTML-encoded first.
                    FailureText.Text = DornenoGlobal.HtmlEncode(DornenoApp.WorkFlow.AddRemarks(
                                            DornenoApp.LoadString("PENDINGITEM_CASEREJECT_COMMENT"), string.Empty));
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Passes the trimmed reason, the link instance and the CurrentStatus query value to
        /// SkipWorkflowActivity. An empty returned message means success and redirects to the
        /// pending list; otherwise the message goes out as the argument of a LoadPendingItem event.
        /// </summary>
        private void SkipActivity()
        {
            string sRemarks = DornenoGlobal.ConvertNullAndTrim((object)tbCancelReason.Text);
            string sErrorMsg;
            bool ignoreNestedCondition;
            sErrorMsg = this.DornenoApp.WorkFlow.SkipWorkflowActivity(sRemarks, WFLinkInstance, m_sCurrentStatus, out ignoreNestedCondition);
            if (string.IsNullOrEmpty(sErrorMsg))
            {
                CommonShared.RegisterSendDornenoEventAndClosePopupScript(this, "RedirectToPendingItemList", string.Empty);
            }
            else
            {
                CommonShared.RegisterSendDornenoEventAndClosePopupScript(this, "LoadPendingItem", sErrorMsg);
            }
        }

        /// <summary>
        /// Assigns a feedback activity to the target typed in the feedback control, along with the
        /// feedback remarks and the edit-proposal flag. Once no exception has occurred, the
        /// selection frame is hidden even when the target is blank and nothing was assigned.
        /// </summary>
        private void AssignFeedBackActivity()
        {
            try
            {
                // The posted field name comes from the control's ClientID: underscores become
                // dollar signs and the inner field suffix is added. For example,
                // "ctl00_MainContent_eftxtFeedback" becomes
                // "ctl00$MainContent$eftxtFeedback$rt_e_text3".
                string sTarget = Request.Form[eftxtFeedback.ClientID.Replace("_", "$") + "$rt_e_text3"];
                // A missing, empty or whitespace-only target skips the assignment without any
                // message.
                if (WFLinkInstance != null && !string.IsNullOrWhiteSpace(sTarget))
                {
                    DornenoApp.WorkFlow.AssignFeedBackActivity(WFLinkInstance, sTarget, tbFeedbackRemarks.Text,
                                                             chkEditProposal.Checked);
                }
                Page.ClientScript.RegisterClientScriptBlock(typeof(PendingItemSettings), "ClosePopup",
                                                             "HideSelectionFrame();", true);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }


        /// <summary>
        /// For LINKAPPROVALROUTE it first removes the existing approval route link and the
        /// under-consideration link instances. It then starts the route chosen in the drop-down,
        /// read from the raw form post. Only a decision-making link instance can start a route; for
        /// any other type the frame is just hidden.
        /// </summary>
        private void AssignApprovalRoute()
        {
            try
            {
                if (string.Compare(m_sCurrentSelection, "LINKAPPROVALROUTE", true) == 0)
                {
                    UnlinkAndDeletePendingActions();
                }

                // The posted name is the ClientID with underscores turned into dollar signs; for
                // example, "ctl00_MainContent_ddlApprovalRoute" becomes
                // "ctl00$MainContent$ddlApprovalRoute".
                string sApprovalRouteItemKey = Request.Form[ddlApprovalRoute.ClientID.Replace("_", "$")];

                if (!string.IsNullOrEmpty(sApprovalRouteItemKey) && WFLinkInstance is IDecisionMakingWFLinkInstance)
                {
                    (WFLinkInstance as IDecisionMakingWFLinkInstance).InitiateApprovalRouteAndHandleConcept(sApprovalRouteItemKey);
                    // After the route starts, the top window goes to PendingItems.aspx. The block
                    // already contains its own script tags, so it is registered without adding
                    // tags.
                    string jsScript = "<script type='text/javascript'> window.top.location.href = 'PendingItems.aspx';</script>";
                    Page.ClientScript.RegisterClientScriptBlock(GetType(), "ClosePendingItem", jsScript);
                }
                // Registered whether or not a route was started.
                Page.ClientScript.RegisterClientScriptBlock(typeof(PendingItemSettings), "ClosePopup",
                                                            "HideSelectionFrame();", true);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Gets the approval route instance keys related to the main item; with none, nothing is
        /// deleted or unlinked. Otherwise it deletes every visible workflow link instance whose
        /// ITEMTYPE_KEY2 is the upper-cased UNDERCONSIDERATION name, then unlinks only the first
        /// approval route instance. Errors are traced, and AssignApprovalRoute continues
        /// afterwards.
        /// </summary>
        private void UnlinkAndDeletePendingActions()
        {
            try
            {
                IGaltaNia diMainItem = this.WFLinkInstance.MainItem;
                string[] sApprovalRouteInstanceKeys = diMainItem.GetRelItemKeys("APPROVALROUTE", "APPROVALROUTEINSTANCE");
                if (sApprovalRouteInstanceKeys != null && sApprovalRouteInstanceKeys.Length > 0)
                {
                    DataSet dsLinkInstances = this.WFLinkInstance.WorkflowInstance.GetVisibleWorkflowLinkInstances();
                    if (dsLinkInstances != null && dsLinkInstances.Tables.Count > 0 && dsLinkInstances.Tables[0].Rows.Count > 0)
                    {
                        DataView dvLinkInstances = dsLinkInstances.Tables[0].DefaultView;
                        // The filter value goes through DataConn.SqlEncode before it is put into
                        // the DataView RowFilter expression.
                        dvLinkInstances.RowFilter = "ITEMTYPE_KEY2=" + this.DornenoApp.DataConn.SqlEncode(DecisionMakingLinkType.UNDERCONSIDERATION.ToString().ToUpper());
                        if (dvLinkInstances.Count > 0)
                        {
                            foreach (DataRowView drvLinkInstance in dvLinkInstances)
                            {
                                // Each row's ITEM_KEY is resolved through the expiring cache. Rows
                                // that resolve to null or to an item that no longer exists are
                                // skipped.
                                IGaltaNia diLinkInstance = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(
                                                        DornenoGlobal.ConvertNullAndTrim(drvLinkInstance["ITEM_KEY"]), this.DornenoApp,
                                                        "WORKFLOWLINKINSTANCE");

                                if (diLinkInstance != null && diLinkInstance.Exists)
                                {
                                    diLinkInstance.DeleteItem();
                                }
                            }
                        }
                    }
                    // Only the key at index 0 is unlinked, even when several approval route
                    // instances are related.
                    diMainItem.UnlinkItemByKey(sApprovalRouteInstanceKeys[0], "APPROVALROUTEINSTANCE", false);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Maps the user's language to a .NET date format pattern; the comparisons ignore case, so
        /// "en" matches "EN". EN with a US locale gives "MMM dd, yyyy". EN without it, or FR, gives
        /// "dd-MMM-yyyy". NL gives "dd MMM yyyy", DE gives "dd.MMM.yyyy", and any other language
        /// gives an empty string.
        /// </summary>
        private string GetDefaultDateFormat()
        {
            string sDefaultDateFormat = string.Empty;
            // This branch has to come before the plain EN branch, because that branch would
            // otherwise also match US-locale EN users.
            if (this.DornenoApp.Config.USLocale && string.Compare(this.DornenoApp.User.Language, "EN", true) == 0)
            {
                sDefaultDateFormat = "MMM dd, yyyy";
            }
            else if (string.Compare(this.DornenoApp.User.Language, "EN", true) == 0 ||
                string.Compare(this.DornenoApp.User.Language, "FR", true) == 0)
            {
                sDefaultDateFormat = "dd-MMM-yyyy";
            }
            else if (string.Compare(this.DornenoApp.User.Language, "NL", true) == 0)
            {
                sDefaultDateFormat = "dd MMM yyyy";
            }
            else if (string.Compare(this.DornenoApp.User.Language, "DE", true) == 0)
            {
                sDefaultDateFormat = "dd.MMM.yyyy";
            }
            return sDefaultDateFormat;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Loads labels from the page's local resources and from the app string table, sets the
        /// date picker format and hooks Save. Save also gets a client onclick that calls
        /// SetButtonBusy with the localized BUSY text before posting. Exceptions are traced and the
        /// remaining labels keep their markup text.
        /// </summary>
        private void InitializeControls()
        {
            try
            {
                lblExpectedEndDate.Text = GetLocalResourceObject("Label.ExpectedEndDate") as string;
                lblExtendUntilDate.Text = GetLocalResourceObject("Label.ExtendUntilDate") as string;
                lblReason.Text = GetLocalResourceObject("Label.Reason") as string;
                lblAutoResume.Text = GetLocalResourceObject("Label.AutoResume") as string;
                lblDoNotUpdateDuedate.Text = GetLocalResourceObject("Label.DoNotUpdateDuedate") as string;

                btnSave.Text = DornenoApp.LoadString("EDITFORMBUTTON_SAVE");
                lblCancelReason.Text = DornenoApp.LoadString("PENDINGITEM_CANCEL_REASON");
                lblRemarks.Text = DornenoApp.LoadString("PENDINGITEM_FORWARD_REMARK");
                m_sDefaultDateFormat = GetDefaultDateFormat();
                cexDatePicker.Format = m_sDefaultDateFormat;

                btnSave.Click += new EventHandler(btnSave_Click);
                // JSEncodeQuoted turns the localized text into a quoted script literal, so it can
                // be placed inside the SetButtonBusy call.
                this.btnSave.Attributes.Add("onclick",
                       String.Format("SetButtonBusy(this,{0})", DornenoGlobal.JSEncodeQuoted(DornenoApp.LoadString("BUSY"))));
                lblFeedbackRemarks.Text = DornenoApp.LoadString("PENDINGITEM_FEEDBACK_REMARK");
                if (lblAllowEditProposal != null)
                {
                    lblAllowEditProposal.Text = DornenoApp.LoadString("PENDINGITEM_FEEDBACK_ALLOWEDITPROPOSAL");
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Runs on the first request and on each postback, before the Save click handler. If the
        /// privilege check passes, it sets the access flag, fills postpone defaults and shows the
        /// action's panel. If it fails, it shows a warning and hides Save, so no action can be
        /// posted.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (ValidatePrivilegeOnPageRequest())
                {
                    m_bUserHaveAccess = true;
                    SetControlValues();
                    SetDivVisibility();
                }
                else
                {
                    lblHelpText.Text = DornenoApp.LoadString("PENDINGITEM_WARNING");
                    btnSave.Visible = false;
                }

                // Runs even without access, but only does anything for EXTENDCASE.
                SetExtendUntilDateVisibility();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }
        /// <summary>
        /// For EXTENDCASE on a folder whose case type is extensible, reads NUM3 from the metadata
        /// of a container built from the main item's parent. A positive value fixes the number of
        /// days: the hidden field becomes "false", and the text box is disabled and shows the
        /// number. For example, NUM3 = 30 shows a disabled "30", while a null NUM3 becomes 0, sets
        /// "true" and leaves the box editable.
        /// </summary>
        private void SetExtendUntilDateVisibility()
        {
            int extensibleInDays = 0;
            // The comparison ignores case, so it matches the upper-cased selection.
            if (string.Compare(m_sCurrentSelection, "extendcase", true) == 0)
            {
                IGaltaNiaFolder caseitem = this.WFLinkInstance.MainItem as IGaltaNiaFolder;
                if (caseitem != null && caseitem.CaseType != null && caseitem.CaseType.Extensible)
                {
                    //check whether the case is already extended or not
                    IGaltaNiaContainer cmContainer = new Dorneno.GaltaNias.OGaltaNiaContainer(this.WFLinkInstance.MainItem.ParentItem, this.DornenoApp);
                    if (cmContainer != null && cmContainer.MetaDataItem != null && cmContainer.MetaDataItem.ItemDataRow != null)
                    {
                        extensibleInDays = DornenoGlobal.ConvertNullToInt32(cmContainer.MetaDataItem.ItemDataRow["NUM3"]);
                        this.hfAllowExtendUntil.Value = extensibleInDays > 0 ? "false" : "true";
                    }
                }

                // Case-sensitive match on "true". When the case type is not extensible, the hidden
                // field keeps its existing value and the day count stays 0, so any value other
                // than "true" disables the box with "0" in it.
                if (string.Compare(this.hfAllowExtendUntil.Value, "true") == 0)
                {
                    this.txtExtendUntilDate.Enabled = true;
                }
                else
                {
                    this.txtExtendUntilDate.Enabled = false;
                    this.txtExtendUntilDate.Text = DornenoGlobal.ConvertNullAndTrim(extensibleInDays);
                }
            }
        }
        /// <summary>
        /// Delegates to WorkFlow.ValidatePrivilegeForActions with the possibly null link instance
        /// and the selection; the result alone decides access.
        /// </summary>
        private bool ValidatePrivilegeOnPageRequest()
        {
            bool validatonSucceeded = DornenoApp.WorkFlow.ValidatePrivilegeForActions(WFLinkInstance, m_sCurrentSelection);
            return validatonSucceeded;
        }

        /// <summary>
        /// Runs only on the first request, so values the user edited are not overwritten on
        /// postback. An existing postponement row fills the reason, auto-resume and expected end
        /// date in the user's language. Otherwise a positive PostponementDuration on the workflow
        /// instance proposes now plus that many days; for example, 14 proposes the date 14 days
        /// ahead.
        /// </summary>
        private void SetControlValues()
        {
            try
            {
                if (IsPostBack == false && WFLinkInstance != null)
                {
                    if (WFLinkInstance.Postponement.PostponeDataRow != null)
                    {
                        txtReason.Text = DornenoGlobal.ConvertNullAndTrim(
                                            WFLinkInstance.Postponement.PostponeDataRow["REASON"]);
                        chkAutoResume.Checked = DornenoGlobal.ConvertNullToBool(
                                                    WFLinkInstance.Postponement.PostponeDataRow["AUTORESUME"]);
                        DornenoDate caseEndDate = new DornenoDate(DornenoGlobal.ConvertNullToDate(
                                                    WFLinkInstance.Postponement.PostponeDataRow["EXPECTED_ENDDATE"]));
                        txtExpectedEndDate.Text = caseEndDate.ToString(DornenoApp.User.Language, false);
                    }
                    else if (WFLinkInstance.WorkflowInstance != null)
                    {
                        int postponeDuration = WFLinkInstance.WorkflowInstance.PostponementDuration;
                        if (postponeDuration > 0)
                        {
                            DornenoDate caseEndDate = new DornenoDate(DateTime.Now.AddDays(postponeDuration));
                            txtExpectedEndDate.Text = caseEndDate.ToString(DornenoApp.User.Language, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Sets the popup title from PENDINGITEM_&lt;selection&gt;_TITLE, shows the panel for the
        /// selection and chooses the help text key. The help key defaults to
        /// PENDINGITEM_HELPTEXT_&lt;selection&gt;, for example PENDINGITEM_HELPTEXT_WAIT. REJECT,
        /// FEEDBACK and a loaded APPROVALROUTE use their own keys, and selections not listed show
        /// no panel.
        /// </summary>
        private void SetDivVisibility()
        {
            try
            {
                string sHelpString = "PENDINGITEM_HELPTEXT_" + m_sCurrentSelection;
                ((DornenoPopupMaster)this.Master).DornenoPageTitle = DornenoApp.LoadString("PENDINGITEM_" + m_sCurrentSelection.Trim() + "_TITLE");
                switch (m_sCurrentSelection)
                {
                    case "POSTPONE":
                        divPostponeItem.Visible = true;
                        CommonShared.AddD53CalendarStyle(this.Controls);
                        break;
                    case "CANCEL":
                    case "UNDO":
                    case "BACKTOROLE":
                    case "SKIP":
                    case "REJECT":
                        divCancelItem.Visible = true;
                        // The asterisk marks the reason as required for these actions.
                        lblCancelReason.Text += " *";
                        if (string.Compare(m_sCurrentSelection, "REJECT", true) == 0)
                        { 
                            sHelpString = "PENDINGITEM_HELPTEXT_REJECTCASE";
                            // REJECT also replaces the Save caption with a reject-case caption.
                            btnSave.Text = this.DornenoApp.LoadString("PENDINGITEMSETTING_REJECTCASE_BUTTON");
                        }
                        break;
                    case "FORWARD":
                    case "ASSIGNUSER":
                        divForwardItem.Visible = true;
                        break;
                    case "EXTENDCASE":
                        divCancelItem.Visible = true;
                        divExtendUntilDate.Visible = true;
                        break;
                    case "COMPLETE":
                    case "WAIT":
                    case "RESUME":
                        divCancelItem.Visible = true;
                        break;
                    case "FEEDBACK":
                        divAskFeedback.Visible = true;
                        if (DornenoApp.Config.AllowToEditProposalInFeedBackAction)
                        {
                            divAllowEditProposal.Visible = true;
                        }
                        // Exposes the feedback control's ClientID as a script variable and calls
                        // ClearTextField on the inner "_rt_e_text3" element.
                        // AssignFeedBackActivity reads that same field by its posted name.
                        ScriptManager.RegisterStartupScript(this, GetType(), "ClientIDPrefix", "var m_sClientID_eftxtFeedback = '" + eftxtFeedback.ClientID + "'; ClearTextField('" + eftxtFeedback.ClientID + "_rt_e_text3'); ", true);
                        sHelpString = "PENDINGITEM_HELPTEXT_DECISIONMAKINGFEEDBACK";
                        break;
                    case "APPROVALROUTE":
                    case "LINKAPPROVALROUTE":
                        lblApprovalRoute.Text = DornenoApp.LoadString("PENDINGITEM_LABEL_APPROVALROUTE");
                        // Without a link instance the approval route panel stays hidden and the
                        // default help key is used.
                        if (this.WFLinkInstance != null)
                        {
                            IGaltaNiaApprovalRoute diApprovalRouteItem = new GaltaNiaApprovalRoute(DornenoApp);
                            // Routes are loaded for the main item's organizational unit. They are
                            // bound only when the first table has rows, with TEXT1 as the shown
                            // text and ITEM_KEY as the value.
                            DataSet dsApprovalRoutes = diApprovalRouteItem.GetApprovalRoutes(this.WFLinkInstance.MainItem.OrganizationalUnitId);
                            if (dsApprovalRoutes != null && dsApprovalRoutes.Tables.Count > 0 && dsApprovalRoutes.Tables[0].Rows.Count > 0)
                            {
                                ddlApprovalRoute.DataSource = dsApprovalRoutes;
                                ddlApprovalRoute.DataTextField = "TEXT1";
                                ddlApprovalRoute.DataValueField = "ITEM_KEY";
                                ddlApprovalRoute.DataBind();
                            }
                            // The user's stored APPROVALROUTE value preselects a route on the
                            // first request only; on postback the posted choice is kept.
                            string defaultAppprovalRouteItemKey = DornenoApp.User.GetUserVar("APPROVALROUTE");
                            if (!IsPostBack && !string.IsNullOrEmpty(defaultAppprovalRouteItemKey))
                            {
                                ddlApprovalRoute.SelectedValue = defaultAppprovalRouteItemKey;
                            }
                            divApprovalRoute.Visible = true;
                            sHelpString = "PENDINGITEM_HELPTEXT_APPROVALROUTE";
                        }
                        break;
                }


                // %CRLF% placeholders in the localized help text become <br /> tags, so the help
                // shows as several lines.
                lblHelpText.Text = DornenoApp.LoadString(sHelpString).Replace("%CRLF%", "<br />");

                // An empty help string hides the whole help block.
                if (lblHelpText.Text.Length == 0)
                {
                    divHelpText.Visible = false;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Called from OnPreInit. It stores the link instance key, item type and main item key in
        /// hidden inputs and picks the field for the target picker: TEXT6 via GetAssignToField for
        /// ASSIGNUSER, TEXT3 otherwise. It builds one EditFormFieldProperties and shares it among
        /// effDesc, effText, effDescFeedback and eftxtFeedback. With no link instance nothing is
        /// set.
        /// </summary>
        private void LoadForwardItemControls()
        {
            if (WFLinkInstance != null)
            {
                inpMainItemKey.Value = WFLinkInstance.ItemKey;
                inpMainItemType.Value = WFLinkInstance.ItemType;
                inpMainParentKey.Value = WFLinkInstance.MainItemKey;

                DornenoField fldToEdit = null;
                if (string.Compare(m_sCurrentSelection, "ASSIGNUSER", true) == 0)
                {
                    fldToEdit = GetAssignToField();
                }
                else
                {
                    //default parameters for forward action:
                    fldToEdit = WFLinkInstance.FormFields["TEXT3"];
                }

                if (fldToEdit != null)
                {
                    EditFormFieldProperties prop = new EditFormFieldProperties(WFLinkInstance, fldToEdit);

                    // When forwarding from a user role to a user is not allowed and this activity
                    // is handled by a user role, the picker's drop-down parent key is set to
                    // USERROLE.
                    if (string.Compare(m_sCurrentSelection, "FORWARD", true) == 0 && DornenoApp.Config.DoNotAllowForwardActionFromUserroleToUser)
                    {
                        if (WFLinkInstance.ActionHandlerType == WFActionHandlerType.USERROLE)
                        {
                            prop.DropDownParentKey = "USERROLE";
                        }
                    }

                    effDesc.Item = WFLinkInstance;
                    effDesc.Properties = prop;

                    effText.Properties = prop;
                    effText.Item = WFLinkInstance;

                    effDescFeedback.Item = WFLinkInstance;
                    effDescFeedback.Properties = prop;

                    // The FEEDBACK changes go to the prop object that is shared with all four
                    // controls. The link handler image opens Select.aspx in a layer, passing this
                    // link instance key and the main item key.
                    if (string.Compare(m_sCurrentSelection, "FEEDBACK", true) == 0)
                    {
                        // The chained assignment sets both DisplayWidthForm and UsedLen to 250.
                        prop.ProfileField.DisplayWidthForm = prop.ProfileField.UsedLen = 250;
                        prop.ProfileField.MaxOneTableValue = false;
                        string QS = "Select.aspx?EditAction=LINKHANDLERS&SourceItem=" + WFLinkInstance.ItemKey + "&ItemType=WORKFLOWLINKINSTANCE&ReltypeKey=" + WFLinkInstance.MainItemKey + "&Layout=DecisionMaking&IsParent=";
                        imgLinkHandler.Attributes.Add("onclick", "showInLayer('" + QS + "'); return false;");
                        imgLinkHandler.ToolTip = DornenoApp.LoadString("LINKMULTIPLEHANDLERS");
                    }

                    //Entering value for Feedback 
                    eftxtFeedback.Item = WFLinkInstance;
                    eftxtFeedback.Properties = prop;

                    Label lblDesc = effDesc.FindControl("lblDesc") as Label;
                    // effText's inner text box, found by the ID "txtFldValue", gets a 14px font
                    // and 80% width; if it is not found, no style is added.
                    TextBox tbText = effText.FindControl("txtFldValue") as TextBox;
                    if (tbText != null)
                    {
                        tbText.Style.Add(HtmlTextWriterStyle.FontSize, "14px");
                        tbText.Style.Add(HtmlTextWriterStyle.Width, "80%");
                    }
                }
                else
                {
                    // Reached when neither a TEXT3 field nor a TEXT6 field could be obtained, so
                    // the forward and assign controls have no field to edit.
                    System.Diagnostics.Trace.WriteLine("LoadForwardItemControls : Update Workflow link instance item profile with TEXT3 or TEXT6");
                }
            }
        }

        /// <summary>
        /// Returns the link instance's TEXT6 form field. If the profile has none, it builds one
        /// from a new row of the item profile table, set up as a single-value, limited-entry field
        /// on the USERMENU table with a localized description. UsedLen is raised to at least 49, so
        /// 20 becomes 49 and 60 stays 60. On an exception it returns whatever was built so far,
        /// which may be null.
        /// </summary>
        private DornenoField GetAssignToField()
        {
            DornenoField fldToEdit = null;
            try
            {
                //Check to see if the item profile has field TEXT6
                fldToEdit = WFLinkInstance.FormFields["TEXT6"];
                if (fldToEdit == null)
                {
                    DornenoProfile prof = new DornenoProfile(DornenoApp, WFLinkInstance.ItemProfileKey, DornenoProfile.ProfileType.Item);
                    if (prof != null)
                    {
                        // DataTable.NewRow gives a row with the table's schema without adding it
                        // to the table.
                        DataRow ddr = prof.ProfileDataTable.NewRow();
                        ddr["FIELD"] = "TEXT6";
                        ddr["ITEMPROFILE_KEY"] = WFLinkInstance.ItemProfileKey;
                        fldToEdit = new DornenoField(ddr, DornenoProfile.ProfileType.Item, DornenoApp);
                        if (fldToEdit != null)
                        {
                            fldToEdit.ShowInForm = true;
                            fldToEdit.ShowInList = true;
                            fldToEdit.TableKey = "USERMENU";
                            fldToEdit.LimitedEntryField = true;
                            fldToEdit.MaxOneTableValue = true;
                            fldToEdit.StringKey = "STR_WFASSIGNUSERITEM";
                            fldToEdit.Description = DornenoApp.GetDornenoString("STR_WFASSIGNUSERITEM", 
                                                                                  Language, 
                                                                                  "SINGULAR");
                        }
                    }
                }
                if (fldToEdit != null && fldToEdit.UsedLen < 49)
                {
                    fldToEdit.UsedLen = 49;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return fldToEdit;
        }
        #endregion

        #region Action methods

        /// <summary>
        /// Validates the expected end date and the auto-resume setting. DateTime.MinValue counts as
        /// no date. A set date on or before today fails, including today itself, and auto-resume
        /// without a date fails. A failure shows an alert and keeps the popup open. Otherwise it
        /// postpones with the reason, date, auto-resume and do-not-update-due-date flags, then
        /// registers one closing script.
        /// </summary>
        private void PostponeItem()
        {
            try
            {
                if (WFLinkInstance != null)
                {
                    DateTime dtExpectedEndDate = DornenoGlobal.StringToDate(DornenoGlobal.ConvertNullAndTrim(txtExpectedEndDate.Text));
                    string sValidationString = string.Empty;

                    if (dtExpectedEndDate != DateTime.MinValue && dtExpectedEndDate <= DateTime.Today)
                    {
                        sValidationString = DornenoApp.LoadString("POSTPONEMENTPASTENDDATE");
                    }
                    else if (DornenoGlobal.ConvertNullToBool(chkAutoResume.Checked) && dtExpectedEndDate == DateTime.MinValue)
                    {
                        sValidationString = DornenoApp.LoadString("POSTPONEMENTEMPTYENDDATE");
                    }

                    if (sValidationString.Length > 0)
                    {
                        if (!Page.ClientScript.IsClientScriptBlockRegistered("PostponeErrorMsg"))
                        {
                            Page.ClientScript.RegisterStartupScript(GetType(), "PostponeErrorMsg",
                                                                       "alert(" + DornenoGlobal.JSEscapeQuoted(sValidationString) + ");", true);
                        }

                        return;
                    }

                    this.DornenoApp.WorkFlow.PostponeActivity(WFLinkInstance, txtReason.Text,
                                                             dtExpectedEndDate, DornenoGlobal.ConvertNullToBool(chkAutoResume.Checked),
                                                             DornenoGlobal.ConvertNullToBool(chkDoNotUpdateDuedate.Checked));

                    // The first matching condition wins: frame mode, then the ClosePopUp query
                    // flag, then RefreshList, then a plain activity reload.
                    if (DornenoApp.User.ShowPendingTaskInFrameMode)
                    {
                        CommonShared.RegisterSendDornenoEventAndClosePopupScript(this, "ChangeListRow", WFLinkInstance.ItemKey);
                    }
                    else if (DornenoGlobal.ConvertNullToBool(Request.QueryString["ClosePopUp"]))
                    {
                        Page.ClientScript.RegisterStartupScript(GetType(), "ItemMoved",
                                                                "DornenoEventSend('PendingItemSettings', null, 'ClosePostponePopup'," + DornenoGlobal.JSEncodeQuoted(WFLinkInstance.ItemKey) + ");", true);
                    }
                    else if (DornenoGlobal.ConvertNullToBool(Request.QueryString["RefreshList"]) && !Page.ClientScript.IsClientScriptBlockRegistered("ItemMoved"))
                    {
                        // Tells the list body that this item moved, then closes the window.
                        Page.ClientScript.RegisterStartupScript(GetType(), "ItemMoved",
                                                            "DornenoEventSend(null, 'listbody', 'ItemMoved'," + DornenoGlobal.JSEncodeQuoted(WFLinkInstance.ItemKey) + ");window.close();", true);
                    }
                    else if (!Page.ClientScript.IsClientScriptBlockRegistered("ReloadActivity"))
                    {
                        Page.ClientScript.RegisterStartupScript(GetType(), "ReloadActivity",
                                                           "DornenoEventSend('PendingItemSettings', 'formbody', 'ReloadActivity', null);window.close();", true);
                    }

                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Handles CANCEL and UNDO. The call counts as coming from search when the DMDocument query
        /// key is present, even with an empty value. From search, the top window goes to
        /// PendingItems.aspx. Otherwise the popup closes with a list row update or a redirect, and
        /// only when the link instance and its workflow instance exist.
        /// </summary>
        private void CancelItem()
        {
            try
            {
                // QueryString returns null only when the key is absent; "?DMDocument=" gives an
                // empty string and still counts as search.
                bool isInSearch = (Request.QueryString["DMDocument"] != null);

                this.DornenoApp.WorkFlow.CancelItem(WFLinkInstance, isInSearch, tbCancelReason.Text);

                if (isInSearch == false)
                {
                    if (WFLinkInstance != null && WFLinkInstance.WorkflowInstance != null)
                    {
                        if (DornenoApp.User.ShowPendingTaskInFrameMode)
                        {
                            CommonShared.RegisterSendDornenoEventAndClosePopupScript(this, "ChangeListRow", WFLinkInstance.ItemKey);
                        }
                        else
                        {
                            CommonShared.RegisterSendDornenoEventAndClosePopupScript(this, "RedirectToPendingItemList", string.Empty);
                        }
                    }
                }
                else
                {
                    string jsScript = "<script type='text/javascript'> window.top.location.href = 'PendingItems.aspx';</script>";
                    this.Page.ClientScript.RegisterClientScriptBlock(GetType(), "ClosePendingItem", jsScript);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Parses the extension days from txtExtendUntilDate. Empty text gives the empty-date
        /// message and zero or less gives the past-date message; for example, "0" is rejected and
        /// "15" extends by 15. It then extends the case with the reason from tbCancelReason and the
        /// MainItemKey query value, and reloads the pending item.
        /// </summary>
        private void ExtendCase()
        {
            try
            {
                int iExtendUntil = -1;
                iExtendUntil = DornenoGlobal.ConvertNullToInt32(this.txtExtendUntilDate.Text); //may throw exception if value is not numeric, assign what ever value we'll retrieve

                string sValidationString = string.Empty;
                if (string.IsNullOrEmpty(this.txtExtendUntilDate.Text))
                {
                    sValidationString = this.DornenoApp.LoadString("EXTENDUNTILEMPTYDATE");
                }
                else if (iExtendUntil <= 0)
                {
                    sValidationString = this.DornenoApp.LoadString("EXTENDUNTILPASTDATE");
                }

                if (sValidationString.Length > 0)
                {
                    if (!Page.ClientScript.IsClientScriptBlockRegistered("ExtendErrorMsg"))
                    {
                        Page.ClientScript.RegisterStartupScript(GetType(), "ExtendErrorMsg",
                                                                   "alert(" + DornenoGlobal.JSEscapeQuoted(sValidationString) + ");", true);
                    }

                    return;
                }
                string sMainItemKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["MainItemKey"]);
                // The field is used here because the WFLinkInstance property already filled it
                // during OnPreInit.
                this.DornenoApp.WorkFlow.ExtendCase(this.m_WFLinkInstance, this.tbCancelReason.Text, sMainItemKey, iExtendUntil);

                if (DornenoApp.User.ShowPendingTaskInFrameMode)
                {
                    // Frame mode reloads the pending item in its frame; otherwise a ReloadPage
                    // event is sent with the item key.
                    CommonShared.RegisterSendDornenoEventAndClosePopupScript(this, "ReloadPendingItemInFrame", this.WFLinkInstance.ItemKey);
                }
                else
                {
                    this.Page.ClientScript.RegisterStartupScript(GetType(), "ExtendCase",
                                                              "DornenoEventSend('PendingItemSettings', null, 'ReloadPage'," + DornenoGlobal.JSEncodeQuoted(WFLinkInstance.ItemKey) + ");", true);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Reads the forward target from effText's posted field, first as t_e_text3 and then as
        /// rt_e_text3. If the target is empty, nothing happens and no message is shown. If handler
        /// validation fails, the target is shown with the unknown-handler message and the popup
        /// stays open.
        /// </summary>
        private void ForwardItem()
        {
            try
            {
                FailureText.Visible = false;
                FailureText.Text = string.Empty;

                //this is a part of EditFormControl.cs
                string sTarget = Page.Request.Params["ctl00$MainContent$effText$t_e_text3"];
                if (string.IsNullOrEmpty(sTarget))
                {
                    sTarget = Page.Request.Params["ctl00$MainContent$effText$rt_e_text3"];
                }
                if (WFLinkInstance != null && string.IsNullOrEmpty(sTarget) == false)
                {
                    bool bHandlerValidationSucceeded;
                    this.DornenoApp.WorkFlow.ForwardItem(WFLinkInstance, tbRemarks.Text, sTarget, out bHandlerValidationSucceeded);
                    if (bHandlerValidationSucceeded == false)
                    {
                        FailureText.Visible = true;
                        FailureText.Text = DornenoGlobal.HtmlEncode(DornenoApp.WorkFlow.AddRemarks(DornenoApp.LoadString("UNKNOWN_HANDLER_ROLE"), sTarget));
                        return;
                    }
                    if (DornenoApp.User.ShowPendingTaskInFrameMode)
                    {
                        CommonShared.RegisterSendDornenoEventAndClosePopupScript(this, "ChangeListRow", WFLinkInstance.ItemKey);
                    }
                    else
                    {
                        CommonShared.RegisterSendDornenoEventAndClosePopupScript(this, "RedirectToPendingItemList", string.Empty);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Completes the case, then works out what to open next when the main item is a folder with
        /// a case type. LoadPendingItem is sent when a visible link instance exists, the case is
        /// not processed and the user may choose results; its key is set only for a decision link
        /// instance and is empty otherwise. For other main items no script is registered.
        /// </summary>
        private void CompleteProcess()
        {
            try
            {
                this.DornenoApp.WorkFlow.CompleteProcess(this.m_WFLinkInstance, tbCancelReason.Text, WFCompleteMode.CompleteCase);

                if (m_WFLinkInstance != null && m_WFLinkInstance.MainItem is IGaltaNiaFolder)
                {
                    //when cancelling case with decision document gets created again, so show visible link instance
                    IGaltaNiaFolder caseitem = m_WFLinkInstance.MainItem as IGaltaNiaFolder;
                    if (caseitem != null && caseitem.CaseType != null)
                    {
                        IGaltaNiaWFLinkInstance visiblelinkinstance = m_WFLinkInstance.HandleCaseTypeWorkflow(WFCompleteMode.CompleteCase);
                        bool completeSuccessFull = true;

                        // When there is no visible link instance, the flag stays true.
                        if (visiblelinkinstance != null)
                            completeSuccessFull = IsValidUserToChooseResults(visiblelinkinstance);

                        if ((visiblelinkinstance != null) && (!caseitem.IsProcessed) && completeSuccessFull)
                        {
                            string sItemKeyToOpenUnderPendingItemsInFrameMode = string.Empty;

                            if (visiblelinkinstance is IGaltaNiaDecisionLinkInstance)
                            {
                                sItemKeyToOpenUnderPendingItemsInFrameMode = visiblelinkinstance.ItemKey;
                            }

                            CommonShared.RegisterSendDornenoEventAndClosePopupScript(this, "LoadPendingItem",
                                                                                   sItemKeyToOpenUnderPendingItemsInFrameMode);
                        }
                        else if ((DornenoApp.User.ShowPendingTaskInFrameMode) && (completeSuccessFull))
                        {
                            CommonShared.RegisterSendDornenoEventAndClosePopupScript(this, "ChangeListRow", 
                                                                                    WFLinkInstance.ItemKey);
                        }
                        else
                        {
                            CommonShared.RegisterSendDornenoEventAndClosePopupScript(this, "RedirectToPendingItemList", string.Empty);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Returns true unless the link instance is assigned to a user role and the current user is
        /// not linked to that role's handler key. If the check throws, the result stays true.
        /// </summary>
        bool IsValidUserToChooseResults(IGaltaNiaWFLinkInstance diWFLinkInstance)
        {
            //this part of the code is validation as per the requirement:
            //If the activity is assigned to userrole and multiple users are related to userrole and casetype then
            //this bug fix restricts those other users instead of current physical user to choose result.
            bool isValidUser = true;

            try
            {
                //if we are choosing activity which is assigned to single user,
                //current physical user can only see that activity, so no extra check is required
                if (diWFLinkInstance.AssignedToUserRole == true)
                {
                    isValidUser = DornenoApp.UserRole.LinkedWithUserRole(DornenoApp.User.UserItemKey, diWFLinkInstance.ActionHandlerKey);
                }
            }
            catch(Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return isValidUser;
        }

        /// <summary>
        /// Handles WAIT and RESUME; the selection itself is passed as the new status together with
        /// the reason.
        /// </summary>
        private void ChangeStatus(string sStatus)
        {
            try
            {
                if (WFLinkInstance != null)
                {
                    this.DornenoApp.WorkFlow.ChangeStatus(WFLinkInstance, tbCancelReason.Text, sStatus);
                    if (DornenoApp.User.ShowPendingTaskInFrameMode)
                    {
                        CommonShared.RegisterSendDornenoEventAndClosePopupScript(this, "ChangeListRow", WFLinkInstance.ItemKey);
                    }
                    else
                    {
                        CommonShared.RegisterSendDornenoEventAndClosePopupScript(this, "RedirectToPendingItemList", string.Empty);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Takes the new user from the first posted key that contains "t_e_text6" and compares it,
        /// ignoring case, with TEXT6 as originally loaded. A different, non-empty name is assigned.
        /// If the assignment fails, the message depends on the name: one that cannot be resolved to
        /// a user key gives the unknown-handler message, and a known user gives a not-in-role
        /// message with the role name. An empty or unchanged name shows an already-assigned or
        /// unknown message.
        /// </summary>
        private void AssignActivityWithinUserRoleToUser()
        {
            try
            {
                FailureText.Visible = false;
                FailureText.Text = string.Empty;

                // "rt_e_text6" also contains "t_e_text6", so either posted form matches; if
                // several keys match, the order of AllKeys decides which one is used.
                var selectedUsers = Page.Request.Params.AllKeys.Where(s => s.Contains("t_e_text6")).ToList();
                string sNewTarget = string.Empty;
                if (selectedUsers.Any())
                {
                    sNewTarget = DornenoGlobal.ConvertNullAndTrim(Page.Request.Params[selectedUsers[0]]);
                }
                // DataRowVersion.Original gives the value as last accepted, ignoring any pending
                // edit of TEXT6 in the current row.
                string sOldTarget = DornenoGlobal.ConvertNullAndTrim(WFLinkInstance.ItemDataRow["TEXT6", DataRowVersion.Original]);

                //Yes, we can assign this link instance to another user.
                if (string.IsNullOrEmpty(sNewTarget) == false && string.Compare(sNewTarget, sOldTarget, true) != 0)
                {
                    if (WFLinkInstance != null && WFLinkInstance.ItemDataRow != null )
                    {
                        string sErrorMsg;
                        this.DornenoApp.WorkFlow.AssignActivity(WFLinkInstance, tbRemarks.Text, sNewTarget, out sErrorMsg);
                        if (string.IsNullOrEmpty(sErrorMsg))
                        {
                            if (DornenoApp.User.ShowPendingTaskInFrameMode)
                            {
                                CommonShared.RegisterSendDornenoEventAndClosePopupScript(this, "ChangeListRow", WFLinkInstance.ItemKey);
                            }
                            else
                            {
                                CommonShared.RegisterSendDornenoEventAndClosePopupScript(this, "RedirectToPendingItemList", string.Empty);
                            }
                        }
                        else
                        {
                            FailureText.Visible = true;
                            string sRemarks;
                            if (this.DornenoApp.User.ItemKeyFromFullName(sNewTarget).Length == 0)
                            {
                                sRemarks = DornenoApp.LoadString("UNKNOWN_HANDLER_ROLE");
                            }
                            else
                            {
                                sRemarks = string.Format(DornenoApp.LoadString("HANDLER_NOT_IN_ROLE"), WFLinkInstance.UserRoleName);
                            }
                            FailureText.Text = DornenoGlobal.HtmlEncode(DornenoApp.WorkFlow.AddRemarks(sRemarks, sNewTarget));
                        }
                    }

                }
                else
                {
                    //for this section we come to when: wrong user target or same user or newuser is exists
                    FailureText.Visible = true;
                    if (string.IsNullOrEmpty(sNewTarget) == false)
                    {
                        FailureText.Text = DornenoGlobal.HtmlEncode(DornenoApp.WorkFlow.AddRemarks(
                                                DornenoApp.LoadString("HANDLER_ALREADY_ASSIGNED"), sNewTarget));
                    }
                    else
                    {
                        FailureText.Text = DornenoGlobal.HtmlEncode(DornenoApp.WorkFlow.AddRemarks(
                                                DornenoApp.LoadString("UNKNOWN_HANDLER_ROLE"), sNewTarget));
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Returns the activity to its user role with the reason, then redirects to the pending
        /// list when a link instance exists. This action has no separate frame-mode branch.
        /// </summary>
        private void BackToUserRole()
        {
            try
            {
                FailureText.Visible = false;
                FailureText.Text = string.Empty;
                this.DornenoApp.WorkFlow.BackToUserRole(WFLinkInstance, tbCancelReason.Text);
                if (WFLinkInstance != null)
                {
                    CommonShared.RegisterSendDornenoEventAndClosePopupScript(this, "RedirectToPendingItemList", string.Empty);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }
        #endregion

    }
}
