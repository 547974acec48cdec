/*
 * Builds the header strip shown above a pending workflow item: the item-type icon, its reference
 * text, a "plus" menu of things to create or attach, and a "wheel" menu of actions on the task
 * itself. The host sets PendingItem and LayoutType before the page lifecycle runs. Page_Load
 * decides whether the task counts as forwarded, completed or not handleable by the current user,
 * and fills the plus menu. Page_PreRender then fills the wheel menu using that same flag.
 * AddSettingOptionToList wraps each option as a client-side button in an li element and stores it
 * in one shared sorted dictionary keyed by display text; RenderSortedMenuToControl moves the
 * collected elements into the target list and empties the dictionary, so menus show alphabetically
 * rather than in the order the builders add them.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Diagnostics;
using Dorneno.DornenoApp;
using System.Collections.Generic;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using IDecisionMakingWFLinkInstance = Dorneno.GaltaNias.IDecisionMakingWFLinkInstance;
using Microsoft.Security.Application;
using System.Xml;
using Dorneno.EvdaBex.Ztc;
using System.Linq;
using static Dorneno.EvdaBex.DornenoUser;

namespace Dorneno.TorraDex
{
    public partial class DornenoSubTitle : System.Web.UI.UserControl
    {
        /// <summary>
        /// Application context taken from Common.DornenoApp when the control is constructed; most
        /// rights checks, configuration flags and localized strings below are read through it.
        /// </summary>
        private App m_App = Common.DornenoApp;

        /// <summary>
        /// Backing field of PendingItem. The host page must set it before Page_Load, because while
        /// it or its MainItem is null no menu is built and the settings wheel stays hidden.
        /// </summary>
        private Dorneno.GaltaNia.IGaltaNiaWFLinkInstance m_oWFInstance;

        public Dorneno.GaltaNia.IGaltaNiaWFLinkInstance PendingItem
        {
            get { return m_oWFInstance; }
            set { m_oWFInstance = value; }
        }

        /// <summary>
        /// Name of a data-row column on the case folder; the extend-case option appears only when
        /// this column exists and its value converts to false.
        /// </summary>
        private const string EXTENDCASEITEMFIELD = "BOL5";

        /// <summary>
        /// When true, the decision-making plus menu leaves out the link-approval-route option even
        /// if the main document has approval route instances.
        /// </summary>
        public bool InitiatedBoardRoles { get; set; }
        /// <summary>
        /// Specifies whether the item can be handled immediately
        /// </summary>
        public bool ShowHandledImmediatelyOption { get; set; }

        /// <summary>
        /// Chooses which plus-menu builder runs in Page_Load (decision-making or standard) and
        /// whether Page_PreRender builds the wheel menu at all; only Default and WithoutReturnUrl
        /// get a wheel.
        /// </summary>
        public SubTitleType LayoutType
        {
            get { return m_eLayoutType; }
            set { m_eLayoutType = value; }
        }

        /// <summary>
        /// Boolean indicating whether a forwarded or completed item is being used
        /// </summary>
        private bool m_bForwardedOrCompletedItem;


        /// <summary>
        /// Explicit values start at 1, so default(SubTitleType), which is 0, matches no member; the
        /// backing field below therefore starts at Default explicitly.
        /// </summary>
        public enum SubTitleType
        {
			/// <summary>
			/// If standard SubTitle
			/// </summary>
			Default = 1,
			/// <summary>
			/// SubTitle layout for Decision Making Document
			/// </summary>
			DecisionMakingDocument = 2,
			/// <summary>
			/// Standard SubTitle on a page that gives no return address (the decision-making details page, 234; no file numbers it)
			/// </summary>
			WithoutReturnUrl = 3
        };

        private SubTitleType m_eLayoutType = SubTitleType.Default;

        /// <summary>
        /// Runs before Page_PreRender and sets m_bForwardedOrCompletedItem, which LoadWheelMenu
        /// later reads. Any exception is traced and the rest of the load is skipped, leaving the
        /// controls as the markup declared them.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Without a main item there is no icon, reference or plus menu, but the hover
                // wiring further down still runs.
                if (PendingItem != null && PendingItem.MainItem != null)
                {
                    imgPendingItemsList.ToolTip = Common.DornenoApp.LoadString("PENDINGITEMTASK_TOOLTIP");

                    if (Common.DornenoApp.User.CanViewTabletUI)
                    {
                        this.imgPendingItemsList.Style.Add("padding-right", "5px");
                    }

                    // Key of the item relation that marks the task as forwarded by the current
                    // user, built from a fixed prefix and the user name converted by ToUserKey18.
                    string sForwardItemKey = "AB_FORWARDED_" + EvdaBex.DornenoUser.ToUserKey18(m_App.User.UserName);
                    // The flag is set when the task is completed or when that forward relation
                    // exists between the user key and this task's key.
                    m_bForwardedOrCompletedItem = PendingItem != null && (PendingItem.IsCompleted ||
                      m_App.Item.ItemRelExists(sForwardItemKey, PendingItem.ItemKey));

                    if (!m_bForwardedOrCompletedItem)
                    {
                        // An open, unforwarded task is still treated as forwarded when
                        // CanHandleActivity says the current user cannot handle it, which hides
                        // the plus icon and the task actions in the wheel.
                        m_bForwardedOrCompletedItem = !PendingItem.CanHandleActivity(PendingItem.Application.User, true);
                    }

                    // On a postback the standard layouts skip this whole block, so the plus menu,
                    // icon and reference are only built on the first request; the decision-making
                    // layout rebuilds them on every request.
                    if (!IsPostBack || LayoutType == SubTitleType.DecisionMakingDocument)
                    {
                        if (!m_bForwardedOrCompletedItem)
                        {
                            if (LayoutType == SubTitleType.DecisionMakingDocument)
                            {
                                LoadDecisionNewItemSettingsMenu();
                            }
                            else
                            {
                                //Maak plusmenu aan
                                LoadNewItemSettingsMenu();
                            }

                            // The plus icon is only made visible when the builder rendered at
                            // least one option; an empty menu leaves its visibility as declared in
                            // markup.
                            if (ulNewItemMenu.Controls.Count >= 1)
                            {
                                divPlus.Visible = true;
                            }
                        }
                        else
                        {
                            // Forwarded, completed or unhandleable tasks never show the plus icon.
                            this.divPlus.Visible = false;
                        }

                        // A case-insensitive type match picks the header icon; item types other
                        // than FOLDER and DOCUMENT keep the image source from markup.
                        if (0 == string.Compare(PendingItem.MainItem.ItemType, "FOLDER", true))
                        {
                            imgBookType.Src = "images/HandlerUI/header_zaak.png";
                        }
                        else if (0 == string.Compare(PendingItem.MainItem.ItemType, "DOCUMENT", true))
                        {
                            imgBookType.Src = "images/HandlerUI/header_document.png";
                        }
                        // The reference is HTML-encoded because Label.Text is written to the page
                        // without encoding.
                        lblActionCode.Text = DornenoGlobal.HtmlEncode(PendingItem.MainItem.GetActItemReference(true));
                    }
                }

                // Zodat op 'Plus'icoontje menu automatisch open gaat
                if (!Dorneno.DornenoApp.Config.IsMobileWebKit)
                {
                    // Hovering the plus or settings area opens its popup through the ASP.NET AJAX
                    // $find lookup of the extender's BehaviorID; the settings hover also calls
                    // SaveWorkflowItemData(null) after opening. Mobile WebKit browsers get no
                    // hover scripts.
                    string sExtenderBehaviorIDPlus = this.PopupControlExtender1.BehaviorID;
                    string sShowOptionEventPlus = string.Format("$find('{0}').showPopup();", sExtenderBehaviorIDPlus);
                    this.divPlus.Attributes.Add("onmouseover", sShowOptionEventPlus);
                    string sExtenderBehaviorID = this.popupPendingItemSettings.BehaviorID;
                    string sShowOptionEvent = string.Format("$find('{0}').showPopup();SaveWorkflowItemData(null);", sExtenderBehaviorID);
                    this.divSettings.Attributes.Add("onmouseover", sShowOptionEvent);

                    // The pending-items list button is hidden for users who view pending tasks in
                    // frame mode; on mobile WebKit this line is not reached and the markup default
                    // stays.
                    this.imgPendingItemsList.Visible = !m_App.User.ShowPendingTaskInFrameMode;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Runs after Page_Load and after postback event handlers, and relies on the
        /// forwarded/completed flag computed in Page_Load; the decision-making layout and a missing
        /// main item both hide the settings wheel.
        /// </summary>
        protected void Page_PreRender(object sender, EventArgs e)
        {
            if (PendingItem != null && PendingItem.MainItem != null)
            {
                switch (LayoutType)
                {
                    case SubTitleType.Default:
                    case SubTitleType.WithoutReturnUrl:
                        LoadWheelMenu();
                        // The wheel is shown only if rendering produced at least one li; when
                        // every option was filtered out it is hidden.
                        this.divSettings.Visible = lstColumns.Controls.Count > 0;
                        break;
                    default:
                        this.divSettings.Visible = false;
                        break;
                }
            }
            else
            {
                this.divSettings.Visible = false;
            }
        }

        /// <summary>
        /// Plus menu for the decision-making layout. It casts the pending item to
        /// IDecisionMakingWFLinkInstance, so a task of any other kind throws here, is traced and
        /// yields no menu; the link instance type then decides which options an active task offers.
        /// </summary>
        private void LoadDecisionNewItemSettingsMenu()
        {
            try
            {
                if (PendingItem != null && PendingItem.MainItem != null)
                {
                    DecisionMakingLinkType eDecisionMakingLinkType = ((IDecisionMakingWFLinkInstance)PendingItem).DecisionMakingLinkInstanceType;

                    // Only an active task gets feedback, attachment and forward options; the
                    // approval route and cancel options below do not depend on it.
                    if (PendingItem.IsActive)
                    {
                        // Candidate and Nominee links get both the feedback and attachment
                        // options, a Chair link gets only the attachment option, and other types
                        // get neither.
                        bool bProcessCandidate = eDecisionMakingLinkType == DecisionMakingLinkType.Candidate || eDecisionMakingLinkType == DecisionMakingLinkType.Nominee;
                        bool bBoardChair = eDecisionMakingLinkType == DecisionMakingLinkType.Chair;

                        //Conceptproces en besluitvormingsproces
                        AddFeedbackOption(bProcessCandidate);
                        AddAttachmentOption(bProcessCandidate, bBoardChair);

                        // Forwarding is offered for Candidate, Nominee and the two recalled types,
                        // and only when CanChangeHandler allows it; an active Chair link cannot
                        // forward from here.
                        if (PendingItem.CanChangeHandler() && (eDecisionMakingLinkType == DecisionMakingLinkType.Candidate || eDecisionMakingLinkType == DecisionMakingLinkType.Nominee || eDecisionMakingLinkType == DecisionMakingLinkType.CandidateRecalled || eDecisionMakingLinkType == DecisionMakingLinkType.ChairRecalled))
                        {
                            string PENDINGITEM_FORWARD_TITLE = m_App.LoadString("PENDINGITEM_FORWARD_TITLE").ToUpper();
                            AddSettingOptionToList(m_App.LoadString("PENDINGITEM_WHEEL_FORWARD"), "btnForward_", "javascript:ClosePopUpExtender('mnuNewItemMenu'); SaveChapterNotes(true, true); ForwardPendingItem(" + DornenoGlobal.JSEncodeQuoted(PENDINGITEM_FORWARD_TITLE) + ",'" + PendingItem.ItemKey + "');return false;", "submenuPending-item", true);
                        }
                    }

                    // Direct cast: a main item that is not an IGaltaNiaDocument throws, the catch
                    // traces it, and RenderSortedMenuToControl is not reached for this request.
                    IGaltaNiaDocument diMainDocument = (IGaltaNiaDocument)PendingItem.MainItem;
                    if (diMainDocument != null)
                    {
                        // The approval route option needs at least one related approval route
                        // instance key; a null or empty result hides it, as does
                        // InitiatedBoardRoles.
                        string[] sApprovalRouteInstanceKeys = diMainDocument.GetRelItemKeys("APPROVALROUTE", "APPROVALROUTEINSTANCE", true);

                        if (sApprovalRouteInstanceKeys != null && sApprovalRouteInstanceKeys.Count() > 0 && !InitiatedBoardRoles)
                        {
                            string DECISIONMAKING_LINK_APPROVALROUTE = m_App.LoadString("DECISIONMAKING_LINK_APPROVALROUTE");
                            AddSettingOptionToList(DECISIONMAKING_LINK_APPROVALROUTE, "btnLinkApprovalRoute_", "javascript:ClosePopUpExtender('WheelSettingsBehaviorId'); LinkApprovalRoute('" + PendingItem.ItemKey + "');return false;", "submenuPending-item", true);
                        }

                        // Cancel is offered only to the document owner while the status column
                        // holds the literal compared below, matched case-insensitively after null
                        // conversion and trimming. The extra DMDocument=1 argument is passed only
                        // from this menu.
                        string sDocumentStatus = DornenoGlobal.ConvertNullAndTrim(diMainDocument.ItemDataRow["TEXT5"]);
                        if (diMainDocument.IsDocumentOwner && string.Compare(sDocumentStatus, "ACCORDEREN", true) == 0)
                        {
                            string PENDINGITEM_CANCEL_TITLE = m_App.LoadString("PENDINGITEM_CANCEL_TITLE");
                            AddSettingOptionToList(PENDINGITEM_CANCEL_TITLE, "btnCancel_", "javascript:ClosePopUpExtender('WheelSettingsBehaviorId'); CancelPendingItem('" + PENDINGITEM_CANCEL_TITLE.ToUpper() + "','" + PendingItem.ItemKey + "','DMDocument=1');return false;", "submenuPending-item", true);
                        }
                    }
                }

                // Moves the collected options into the plus-menu list, sorted by name, and clears
                // the shared dictionary.
                RenderSortedMenuToControl(ulNewItemMenu);
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        private void AddGeneratePdfOption()
        {
            string PENDINGITEM_NEWMENU_GENERATEPDF = m_App.LoadString("PENDINGITEM_NEWMENU_GENERATEPDF");
            AddSettingOptionToList(PENDINGITEM_NEWMENU_GENERATEPDF, "btnGeneratePdf", "javascript:ClosePopUpExtender('mnuNewItemMenu');", "submenuPending-item", false);
        }

        /// <summary>
        /// Offers linking a file only for concept or process-outcome actions, and only when the
        /// main item has a related folder through FOLDERDOC1. The first returned folder key is
        /// used; with no folder the option is omitted.
        /// </summary>
        private void AddAttachmentOption(bool bConceptAction, bool bProcessOutcomeAction)
        {
            if (bConceptAction || bProcessOutcomeAction)
            {
                string[] sFolderKeys = PendingItem.MainItem.GetRelItemKeys("FOLDER", "FOLDERDOC1", false);
                string sFolderKey = string.Empty;
                if (sFolderKeys != null && sFolderKeys.Length > 0)
                {
                    sFolderKey = sFolderKeys[0];
                }
                if (!string.IsNullOrEmpty(sFolderKey))
                {
                    AddSettingOptionToList(m_App.LoadString("DECISIONMAKING_NEWMENU_LINKFILE"), "btnLinkFile", "javascript:ClosePopUpExtender('mnuNewItemMenu'); SaveChapterNotes(true, true); OpenLinkFilePoup('" + sFolderKey + "','" + PendingItem.MainItemKey + "'); return false;", "submenuPending-item", true);
                }
            }
        }

        /// <summary>
        /// Offered only for concept actions; the client script saves chapter notes before opening
        /// the feedback request with the task key.
        /// </summary>
        private void AddFeedbackOption(bool bConceptAction)
        {
            if (bConceptAction)
            {
                string PENDINGITEM_NEWMENU_FEEDBACK = m_App.LoadString("PENDINGITEM_NEWMENU_FEEDBACK");
                AddSettingOptionToList(PENDINGITEM_NEWMENU_FEEDBACK, "btnFeedback", "javascript:ClosePopUpExtender('mnuNewItemMenu'); SaveChapterNotes(true, true); AskFeedback('" + PENDINGITEM_NEWMENU_FEEDBACK + "', '" + PendingItem.ItemKey + "');return false;", "submenuPending-item", true);
            }
        }

        /// <summary>
        /// Standard plus menu. Options that create or attach content need edit rights on the main
        /// item plus the matching action-button right, and for files the upload or scan
        /// configuration flags. The add-document option can also reach non-editors on desktop.
        /// Decision, case-type and proposal options again require edit rights.
        /// </summary>
        private void LoadNewItemSettingsMenu()
        {
            try
            {
                App app = Common.DornenoApp;

                // The tooltip of the plus area is set even when no option ends up being added.
                divPlus.Attributes["title"] = app.LoadString("SUBTITLE_NEW");

                string sActionText = string.Empty;
                string sShowfileUrlNewItem = string.Empty;

                bool bIsTabletUI = app.User.CanViewTabletUI;

                DornenoRights dornenoRights = null;
                // Rights stay null when the pending item, its main item or the rights object is
                // missing; every rights-based branch below then fails, so no rights-based option
                // is added.
                if (PendingItem != null && PendingItem.MainItem != null && PendingItem.MainItem.Rights != null)
                {
                    dornenoRights = PendingItem.MainItem.Rights;
                }

                //Only show 'New' button for items the user has write privileges on.
                if (dornenoRights != null && dornenoRights.MayEdit)
                {
                    // Creating a manual activity needs only the CreateNewManualActivity action
                    // right on top of edit rights.
                    if (m_App.User.CheckActionButtonRight(DornenoActionButtonRights.CreateNewManualActivity))
                    {
                        sActionText = app.LoadString("PENDINGITEM_NEWMENU_NEWMANUALITEM");
                        sShowfileUrlNewItem = "NewManualActivity.aspx?I=" + PendingItem.MainItemKey;

                        AddSettingOptionToList(sActionText, "btnNewManualWFActivity", "javascript:ClosePopUpExtender('mnuNewItemMenu'); createNewManualWFActivity('" + sActionText + "', '" + PendingItem.MainItemKey + "');return false;", "submenu-item newitemsettingsubmenu-item", true);
                    }

                    // The item type is wrapped in pipes before searching FileMainItemTypes, so
                    // only an entry bounded by pipes matches: FOLDER finds |FOLDER| but not
                    // |SUBFOLDER|.
                    if (m_App.FileMainItemTypes.IndexOf("|" + PendingItem.MainItem.ItemType + "|") >= 0)
                    {
                        IGaltaNia diMainItem = PendingItem.MainItem;
                        // Linking a file needs both the attach-files right and uploads enabled in
                        // configuration. The link-existing-blob option nests inside it and is
                        // further limited to document main items with EnableLinkExistingFile set.
                        if (m_App.User.CheckActionButtonRight(DornenoActionButtonRights.AttachFiles) && Dorneno.DornenoApp.Config.CanUploadFiles)
                        {
                            sActionText = app.LoadString("PENDINGITEM_NEWMENU_LINKFILE");

                            sShowfileUrlNewItem = "LinkFile.aspx?WFItem=" + PendingItem.ItemKey + "&SourceItem=" + diMainItem.ItemKey + "&SourceItemType=" + diMainItem.ItemType;
                            AddSettingOptionToList(sActionText, "btnLinkFile", "javascript:ClosePopUpExtender('mnuNewItemMenu'); LinkNewFile(" + DornenoGlobal.JSEncodeQuoted(sShowfileUrlNewItem) + ");return false;", "submenu-item newitemsettingsubmenu-item", true);

                            if (diMainItem is IGaltaNiaDocument && diMainItem.Application.Config.EnableLinkExistingFile)
                            {
                                // Selection query made of the main item's parent followed by fixed
                                // pipe-separated tokens, passed JS-encoded to ShowSelectWindow in
                                // LINKEXISTINGBLOB mode.
                                string queryString = diMainItem.ParentItem + "|DOCUMENT|DOCUMENTTIFF|1";
                                string sLocalLinkBlobOnclick = "javascript:ClosePopUpExtender('mnuNewItemMenu');ShowSelectWindow(" + DornenoGlobal.JSEncodeQuoted(queryString) + ",'LINKEXISTINGBLOB'); return false;";
                                AddSettingOptionToList(app.LoadString("EDITFORMBUTTON_LINKEXISTINGBLOB"), "btnLinkExistingBlob", sLocalLinkBlobOnclick, "submenu-item newitemsettingsubmenu-item", true);
                            }
                        }

                        // Scan linking is hidden when the scan source is shared. Creating a new
                        // file below reuses the scan right but also requires uploads and a
                        // non-tablet UI.
                        if (m_App.User.CheckActionButtonRight(DornenoActionButtonRights.AttachScans) && !m_App.Config.SharedScanSource)
                        {
                            sActionText = app.LoadString("PENDINGITEM_SETTINGMENU_LINKSCAN");
                            AddSettingOptionToList(sActionText, "btnLinkScan", "javascript:ClosePopUpExtender('mnuNewItemMenu'); LinkScan('" + PendingItem.MainItem.ItemKey + "');return false;", "submenu-item newitemsettingsubmenu-item", true);
                        }

                        if (m_App.User.CheckActionButtonRight(DornenoActionButtonRights.AttachScans) && Dorneno.DornenoApp.Config.CanUploadFiles && !bIsTabletUI)
                        {
                            sActionText = app.LoadString("PENDINGITEM_NEWMENU_CREATEFILE");
                            // The popup URL carries the parent book key, the item key and this
                            // control's ClientID as UserContext.
                            sShowfileUrlNewItem = "SelectNewFile.aspx?BookKey=" + PendingItem.MainItem.ParentItem + "&ItemKey=" + PendingItem.MainItem.ItemKey + "&UserContext=" + this.ClientID;
                            AddSettingOptionToList(sActionText, "btnCreateFile", "javascript:ClosePopUpExtender('mnuNewItemMenu'); showpopup('" + sShowfileUrlNewItem + "');return false;", "submenu-item newitemsettingsubmenu-item", true);
                        }
                    }
                }

                // For managers, also supply privileges which may not have been set explicitly. (DEVTWEED-2603)
                // Exception: DoNotElevatePendingItemRights (DEVTWEED-4571)
                if ((!bIsTabletUI && dornenoRights != null && !dornenoRights.MayEdit && m_App.Config.DoNotElevatePendingItemRights == false) || (dornenoRights != null && dornenoRights.MayEdit))
                {
                    // It also needs both the create/edit-documents and attach-scans rights and
                    // MayPrintTab allowing a DOCUMENT tab for this item type. The client script
                    // comes from CommonShared, which receives the popup-close call.
                    bool bIsBookTypeAllowed = m_App.Config.MayPrintTab(PendingItem.MainItem.ItemType, "DOCUMENT");
                    if (m_App.User.CheckActionButtonRight(DornenoActionButtonRights.CreateAndEditDocuments) && m_App.User.CheckActionButtonRight(DornenoActionButtonRights.AttachScans) && bIsBookTypeAllowed)
                    {
                        string onClickScript = CommonShared.GetAddAnswerButtonClientScript(m_oWFInstance, "ClosePopUpExtender('mnuNewItemMenu');");
                        AddSettingOptionToList(app.LoadString("PENDINGITEM_SETTINGMENU_ADDDOCUMENT"), "btnAnswer", onClickScript, "submenu-item newitemsettingsubmenu-item", true);
                    }
                }

                if (dornenoRights != null && dornenoRights.MayEdit)
                {
                    // The main item is loaded again by key rather than taken from
                    // PendingItem.MainItem. The decision and case-type helpers and the proposal
                    // branch all use this instance, and the proposal branch checks it for null.
                    IGaltaNia diMainItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(PendingItem.MainItemKey, m_App);
                    
                    AddNewDecisionOptionToNewItemMenu(diMainItem);
                    
                    AddCaseType(diMainItem);

                    if (diMainItem != null && 0 == string.Compare(diMainItem.ItemType, "FOLDER", true))
                    {
                        String sRootDecisionBookKey = string.Empty;
                        if (diMainItem is IGaltaNiaFolder)
                        {
                            // The root book key stays empty for a FOLDER item that does not
                            // implement IGaltaNiaFolder; it is passed to AddNewProposal either
                            // way.
                            sRootDecisionBookKey = (diMainItem as IGaltaNiaFolder).GetRootExclusiveDocumentBookKey();
                        }

                        // Proposal creation is offered only when the folder's case type info
                        // exists and lists at least one document type that is not deleted
                        // (DeletedOn still DateTime.MinValue) and initiates a decision-making
                        // process.
                        ZtcInfo zztCaseTypeInfo = ZtcCommon.GetZtcCaseTypeInfo(diMainItem);
                        if (zztCaseTypeInfo != null)
                        {
                            CaseTypeDocument[] caseTypeDocuments = zztCaseTypeInfo.CaseType.CaseTypeDocuments.CaseTypeDocument;
                            if (caseTypeDocuments != null && caseTypeDocuments.Length > 0)
                            {
                                int iCountProposalElements = (from cd in caseTypeDocuments
                                                              where cd.CaseTypeDocumentData.DeletedOn == DateTime.MinValue && cd.CaseTypeDocumentData.InitiatesDecisionMakingProcess == true
                                                              select cd).Count();

                                if (iCountProposalElements > 0)
                                {
                                    string PENDINGITEM_PROPOSAL_TITLE = app.LoadString("PENDINGITEM_PROPOSAL_TITLE").ToUpper();
                                    // The creating-proposal message goes through the AntiXSS
                                    // Sanitizer's GetSafeHtmlFragment before being embedded as a
                                    // script argument.
                                    AddSettingOptionToList(PENDINGITEM_PROPOSAL_TITLE, "btnAddNewProposal", "javascript:ClosePopUpExtender('mnuNewItemMenu'); AddNewProposal('" + PENDINGITEM_PROPOSAL_TITLE + "','" + PendingItem.MainItemKey + "','FOLDERDOC1','true','" + sRootDecisionBookKey + "','" + PendingItem.ItemKey + "','" + Sanitizer.GetSafeHtmlFragment(m_App.LoadString("DMD_CREATING_PROPOSAL_MESSAGE")) + "');return false;", "submenu-item newitemsettingsubmenu-item", true);
                                }
                            }
                        }
                    }
                }

                RenderSortedMenuToControl(ulNewItemMenu);
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Replaces the list's children with the collected li elements in key order.
        /// Comparer&lt;string&gt;.Default is culture-sensitive, so options sort by display name.
        /// When nothing was collected the list is left untouched, so children from markup survive;
        /// the dictionary is cleared only after a transfer.
        /// </summary>
        private void RenderSortedMenuToControl(HtmlGenericControl hgcUlElement)
        {
            try
            {
                if (hgcUlElement != null && sdSortedLiElements != null && sdSortedLiElements.Count > 0)
                {
                    hgcUlElement.Controls.Clear();

                    foreach (KeyValuePair<string, Control> keyValuePair in sdSortedLiElements)
                    {
                        if (keyValuePair.Value != null)
                        {
                            hgcUlElement.Controls.Add(keyValuePair.Value);
                        }
                    }

                    // Clearing here keeps plus-menu options out of the wheel menu, since both
                    // builders add to the same dictionary.
                    sdSortedLiElements.Clear();
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Offered only when AllowedToAddNewDecision permits it and a root decision book key can be
        /// derived from the item. The relation type sent to AddDecision is DOCUMENTCDECISION for
        /// document items and FOLDERCDECISION for anything else.
        /// </summary>
        private void AddNewDecisionOptionToNewItemMenu(IGaltaNia diMainItem)
        {
            if (m_App.Item.AllowedToAddNewDecision(diMainItem))
            {
                string sRootDecisionBookKey = m_App.Item.GetRootDecisionBookKeyFromParentItem(diMainItem);
                if (!string.IsNullOrEmpty(sRootDecisionBookKey))
                {
                    string PENDINGITEM_ADDDECISION = Common.DornenoApp.LoadString("PENDINGITEM_SETTINGMENU_ADDDECISION").ToUpper();

                    // Determine the RelationType (if present)
                    string sRelationType = "FOLDERCDECISION";
                    if (diMainItem is IGaltaNiaDocument)
                    {
                        sRelationType = "DOCUMENTCDECISION";
                    }

                    AddSettingOptionToList(PENDINGITEM_ADDDECISION, "btnAddDecision", "javascript:ClosePopUpExtender('mnuNewItemMenu'); AddDecision('" + PENDINGITEM_ADDDECISION + "','" + diMainItem.ItemKey + "','" + sRelationType + "','true','" + sRootDecisionBookKey + "','" + PendingItem.ItemKey + "');return false;", "submenu-item newitemsettingsubmenu-item", true);
                }
            }
        }
        /// <summary>
        /// Response.Redirect with a single argument ends the current response, so nothing after it
        /// in this request runs.
        /// </summary>
        protected void imgPendingItemsList_Click(object sender, ImageClickEventArgs e)
        {
            Response.Redirect(CommonShared.PendingItemsRedirectUrl);
        }

        /// <summary>
        /// Wraps one option as an li with the given CSS class, holding a non-submitting Button that
        /// runs the given client script, and stores it under its display name. Because names are
        /// sort keys, two options with the same name cannot coexist: the second Add throws
        /// ArgumentException, the catch traces it, and only the first remains.
        /// </summary>
        private void AddSettingOptionToList(string sSettingName, string sId, string sOnClientClick, string sListCssClass, bool bApplyFirstUpper = true)
        {
            try
            {
                HtmlGenericControl liElement = new HtmlGenericControl("li");
                liElement.Attributes.Add("class", sListCssClass);

                Button btnToAdd = new Button();
                // The sort key stays the unmodified name. Only the button caption is lower-cased
                // and passed through FirstUpper, so upper-cased titles still sort by their
                // upper-case form.
                btnToAdd.Text = bApplyFirstUpper ? DornenoGlobal.FirstUpper(sSettingName.ToLower()) : sSettingName;
                btnToAdd.ID = sId;
                btnToAdd.CssClass = "menubutton";

                btnToAdd.OnClientClick = sOnClientClick;
                if (btnToAdd.OnClientClick.StartsWith("javascript:", true, System.Globalization.CultureInfo.InvariantCulture))
                {
                    // The tracking label is the id with every "btn" and underscore removed. For
                    // example, "btnCancel_" gives "Cancel" and "btnCustomFunction_My_Link" gives
                    // "CustomFunctionMyLink".
                    string trackingScript = m_App.Config.GetTrackEventScript("PendingItemDetailAction", sId.Replace("btn", string.Empty).Replace("_", string.Empty));

                    // fix missing tracking for opening SubTitle Wheel Menu
                    if (trackingScript.Length > 0)
                    {
                        // Substring(11) drops the 11-character "javascript:" prefix, so the
                        // tracking script sits right after a single prefix and ahead of the
                        // original statements.
                        btnToAdd.OnClientClick = "javascript:" + trackingScript + btnToAdd.OnClientClick.Substring(11);
                    }
                }

                // With UseSubmitBehavior off, ASP.NET renders an input of type button and appends
                // a postback call after OnClientClick; a script that ends in "return false" stops
                // that call from running.
                btnToAdd.UseSubmitBehavior = false;

                liElement.Controls.Add(btnToAdd);

                sdSortedLiElements.Add(sSettingName, liElement);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Wheel menu for the Default and WithoutReturnUrl layouts. Open-file and the folder action
        /// are always considered, task actions only while m_bForwardedOrCompletedItem is false, and
        /// workflow information and history in every case. Display order is alphabetical by name,
        /// not the order of these calls.
        /// </summary>
        private void LoadWheelMenu()
        {
            try
            {
                App app = PendingItem.Application;

                divSettings.Attributes["title"] = app.LoadString("SUBTITLE_ACTION");

                AddShowfileOptionInList();
                AddFolderActionCommand();

                // Stores the task key in a hidden field that is posted with the form.
                hdnPendingItemKey.Value = PendingItem.ItemKey;

                if (!m_bForwardedOrCompletedItem)
                {
                    // Cancel needs the cancel right and a container whose case type is not shared.
                    if (m_App.User.CheckActionButtonRight(DornenoActionButtonRights.CancelPendingItem) && !PendingItem.MainItem.Container.ZTCSharedCaseType)
                    {
                        string PENDINGITEM_CANCEL_TITLE = app.LoadString("PENDINGITEM_CANCEL_TITLE");
                        AddSettingOptionToList(PENDINGITEM_CANCEL_TITLE, "btnCancel_", "javascript:ClosePopUpExtender('WheelSettingsBehaviorId'); CancelPendingItem('" + PENDINGITEM_CANCEL_TITLE.ToUpper() + "','" + PendingItem.ItemKey + "');return false;", "submenuPending-item", true);
                    }

                    IGaltaNiaWFInstance diWFInstance = PendingItem.WorkflowInstance;
                    // Postpone and wait are alternatives. Postpone is offered when the workflow
                    // instance allows postponement and the container is not a contracting partner;
                    // otherwise wait is offered, but only for an active task.
                    if (diWFInstance != null && diWFInstance.AllowPostponement && !PendingItem.MainItem.Container.IsContractingPartner)
                    {
                        string PENDINGITEM_POSTPONE_TITLE = app.LoadString("PENDINGITEM_POSTPONE_TITLE");
                        AddSettingOptionToList(PENDINGITEM_POSTPONE_TITLE, "btnPostpone_", "javascript:ClosePopUpExtender('WheelSettingsBehaviorId'); ShowPostponePopup('" + PENDINGITEM_POSTPONE_TITLE.ToUpper() + "','" + PendingItem.ItemKey + "');return false;", "submenuPending-item", true);
                    }
                    else if (PendingItem.IsActive)
                    {
                        string PENDINGITEM_WAIT_TITLE = app.LoadString("PENDINGITEM_WAIT_TITLE");
                        AddSettingOptionToList(PENDINGITEM_WAIT_TITLE, "btnWait_", "javascript:ClosePopUpExtender('WheelSettingsBehaviorId'); WaitPendingItem('" + PENDINGITEM_WAIT_TITLE.ToUpper() + "','" + PendingItem.ItemKey + "');return false;", "submenuPending-item", true);
                    }

                    // Handling immediately also depends on the host having set
                    // ShowHandledImmediatelyOption.
                    if (m_App.WorkFlow.ValidatePrivilegeForActions(PendingItem, "HANDLE") && ShowHandledImmediatelyOption)
                    {
                        string PENDINGITEM_HANDLE_TITLE = app.LoadString("PENDINGITEM_HANDLE_TITLE");
                        AddSettingOptionToList(PENDINGITEM_HANDLE_TITLE, "btnHandle_", "javascript:ClosePopUpExtender('WheelSettingsBehaviorId'); CompletePendingItem('" + PENDINGITEM_HANDLE_TITLE.ToUpper() + "'," + DornenoGlobal.JSEncodeQuoted(PendingItem.ItemKey) + ");return false;", "submenuPending-item", true);
                    }

                    // Assign and back-to-role each depend only on the workflow privilege check for
                    // their own action name.
                    if (m_App.WorkFlow.ValidatePrivilegeForActions(PendingItem, "ASSIGN"))
                    {
                        string PENDINGITEM_ASSIGNUSER_TITLE = app.LoadString("PENDINGITEM_ASSIGNUSER_TITLE").ToUpper();
                        AddSettingOptionToList(PENDINGITEM_ASSIGNUSER_TITLE, "btnAssignUser_", "javascript:ClosePopUpExtender('WheelSettingsBehaviorId'); AssignUserWithinUserRoleActivity('" + PendingItem.ItemKey + "');return false;", "submenuPending-item", true);
                    }

                    if (m_App.WorkFlow.ValidatePrivilegeForActions(PendingItem, "BACKTOUSERROLE"))
                    {
                        string PENDINGITEM_BACKTOROLE_TITLE = app.LoadString("PENDINGITEM_BACKTOROLE_TITLE").ToUpper();
                        AddSettingOptionToList(PENDINGITEM_BACKTOROLE_TITLE, "btnBackToUserRole_", "javascript:ClosePopUpExtender('WheelSettingsBehaviorId'); BackToUserRole('" + PendingItem.ItemKey + "');return false;", "submenuPending-item", true);
                    }

                    AddExtendCaseOptionToWheelMenu();

                    string PENDINGITEM_RESUME_TITLE = app.LoadString("PENDINGITEM_RESUME_TITLE");
                    // Resume and activate share one localized title. That works with the
                    // name-keyed dictionary only because the else-if never adds both: a
                    // postponement that shows resume wins over the suspended state.
                    if (PendingItem.Postponement != null && PendingItem.Postponement.ShowResume())
                    {
                        AddSettingOptionToList(PENDINGITEM_RESUME_TITLE, "btnResume_", "javascript:ClosePopUpExtender('WheelSettingsBehaviorId'); ResumePendingItem('" + PendingItem.ItemKey + "');return false;", "submenuPending-item", true);
                    }
                    else if (PendingItem.IsSuspended)
                    {
                        AddSettingOptionToList(PENDINGITEM_RESUME_TITLE, "btnActive", "javascript:ClosePopUpExtender('WheelSettingsBehaviorId'); ActivePendingItem('" + PENDINGITEM_RESUME_TITLE.ToUpper() + "','" + PendingItem.ItemKey + "');return false;", "submenuPending-item", true);
                    }
                    if (PendingItem != null && m_App.WorkFlow.ValidatePrivilegeForActions(PendingItem, "FORWARD"))
                    {
                        string PENDINGITEM_FORWARD_TITLE = app.LoadString("PENDINGITEM_FORWARD_TITLE").ToUpper();
                        // The display text comes from PENDINGITEM_WHEEL_FORWARD, while the
                        // upper-cased PENDINGITEM_FORWARD_TITLE is passed as the dialog title.
                        AddSettingOptionToList(app.LoadString("PENDINGITEM_WHEEL_FORWARD"), "btnForward_", "javascript:ClosePopUpExtender('WheelSettingsBehaviorId'); ForwardPendingItem('" + PENDINGITEM_FORWARD_TITLE + "','" + PendingItem.ItemKey + "');return false;", "submenuPending-item", true);
                    }

                    if (m_App.WorkFlow.ValidatePrivilegeForActions(PendingItem, "SKIP"))
                    {
                        string PENDINGITEM_SKIP_TITLE = app.LoadString("PENDINGITEM_SKIP_TITLE").ToUpper();
                        // The current status from the item's display context, after null
                        // conversion and trimming, is handed to SkipPendingItem.
                        string CURRENT_STATUS = DornenoGlobal.ConvertNullAndTrim(PendingItem.DisplayContext["CurrentStatus"]);
                        AddSettingOptionToList(PENDINGITEM_SKIP_TITLE, "btnSkip_", "javascript:ClosePopUpExtender('WheelSettingsBehaviorId'); SkipPendingItem('" + PENDINGITEM_SKIP_TITLE + "','" + PendingItem.ItemKey + "','" + CURRENT_STATUS + "');return false;", "submenuPending-item", true);
                    }

                    // Signing, anonymizing and digital sending are desktop-only; tablet users
                    // never see them in this menu.
                    if (!Common.DornenoApp.User.CanViewTabletUI)
                    {
                        AddSignfileOptionInList();
                        AddAnonymizeButton();
                        AddSendDigitalButton();
                    }

                    // Custom functions are added last but are sorted among the other options by
                    // their display text.
                    AddCustomFunctionsToList();
                }

                // This sits outside the forwarded/completed check, so even a forwarded or
                // completed task offers workflow progress and history.
                AddWorkflowInformationOption();

                if (PendingItem != null)
                {
                    if (app.User.CheckActionButtonRight(DornenoActionButtonRights.ViewHistory))
                    {
                        string EDITFORMBUTTON_HISTORY_SHORT = app.LoadString("EDITFORMBUTTON_HISTORY_SHORT");
                        // The history popup uses "1/2" for width and height. The last argument,
                        // the same one custom functions fill from their scrollbar setting, is on
                        // for desktop users and off for tablet users.
                        string showHistoryScript = CommonShared.OpenPopupClientScript("History.aspx?I=" + PendingItem.ItemKey + "&ITEMTYPE=" + PendingItem.ItemType, "ViewHistory", "1/2", "1/2", !m_App.User.CanViewTabletUI);
                        AddSettingOptionToList(app.LoadString("EDITFORMBUTTON_HISTORY"), "btnHistory", "javascript:ClosePopUpExtender('WheelSettingsBehaviorId'); " + showHistoryScript + ";return false;", "submenuPending-item", true);
                    }
                }
                RenderSortedMenuToControl(lstColumns);
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Adds one option per enabled custom function for the main item's container and item type.
        /// Each function's transformed XML must contain root/button with showinpendingitems true
        /// and a minimalrights value the user satisfies. Its text, width, height, formula and
        /// scrollbar children then configure a popup button, and a function whose formula evaluates
        /// to an empty URL is skipped.
        /// </summary>
        private void AddCustomFunctionsToList()
        {
            if (PendingItem != null)
            {
                try
                {
                    //Haal custom function op voor deze boek / docsoort
                    string[] sKeys = m_App.Item.GetEnabledCustomFunctions(PendingItem.MainItem.ContainerItemKey, PendingItem.MainItem.ItemType);

                    if (sKeys != null && sKeys.Length > 0)
                    {
                        foreach (string sKey in sKeys)
                        {
                            GaltaNiaCustomFunction diItemCustomFunction = new GaltaNiaCustomFunction(sKey, m_App);
                            // TransformCustomFunctionData supplies the XML; null or empty output
                            // skips the function.
                            string sXML = diItemCustomFunction.TransformCustomFunctionData();
                            string sLink = DornenoGlobal.ConvertNullAndTrim(diItemCustomFunction.Displaytext);
                            string sWidth = string.Empty;
                            string sHeight = string.Empty;
                            string sUrl = string.Empty;
                            bool bScrollbars = true;
                            if (sXML != null && sXML.Length > 0)
                            {
                                // LoadXml throws on malformed XML. The catch around the whole loop
                                // then ends processing, so later custom functions are skipped as
                                // well.
                                XmlDocument cfXML = new XmlDocument();
                                cfXML.LoadXml(sXML);

                                XmlNode xnCustomFunctionNode = cfXML.SelectSingleNode("root/button");
                                if (xnCustomFunctionNode != null)
                                {
                                    XmlNode xShowinPendingItems = xnCustomFunctionNode.SelectSingleNode("showinpendingitems");

                                    if (xShowinPendingItems != null && DornenoGlobal.ConvertNullToBool(xShowinPendingItems.InnerText))
                                    {
                                        XmlNode xMinimalRights = xnCustomFunctionNode.SelectSingleNode("minimalrights");

                                        // The minimalrights node must be present and
                                        // VerifyUserRightOnCustomFunction must accept its text for
                                        // the main item.
                                        if (xMinimalRights != null && xMinimalRights.InnerText != null && m_App.Item.VerifyUserRightOnCustomFunction(xMinimalRights.InnerText, PendingItem.MainItem))
                                        {
                                            //Haal url uit configuratie en zet tokens
                                            foreach (XmlNode xn in xnCustomFunctionNode.ChildNodes)
                                            {
                                                switch (xn.Name)
                                                {
                                                    // Caption resolution: the text node's own inner text
                                                    // first, then a child named after the user's
                                                    // language, and, when that leaves the caption empty
                                                    // for a non-EN user, the EN child. Without a text
                                                    // node the function's Displaytext is kept.
                                                    case "text":
                                                        sLink = DornenoGlobal.ConvertNullAndTrim(xn.InnerText);
                                                        XmlNode xTemp = xn.SelectSingleNode(m_App.User.Language);
                                                        if (xTemp != null)
                                                        {
                                                            sLink = DornenoGlobal.ConvertNullAndTrim(xTemp.InnerText);
                                                        }
                                                        if (string.IsNullOrEmpty(sLink) && string.Compare(m_App.User.Language, "EN", true) != 0)
                                                        {
                                                            //Check of we deze thuis wel in ENGLISH hebben voordat we kijken of we DEFAULT hebben
                                                            xTemp = xn.SelectSingleNode("EN");
                                                            if (xTemp != null)
                                                            {
                                                                sLink = DornenoGlobal.ConvertNullAndTrim(xTemp.InnerText);
                                                            }
                                                        }

                                                        break;
                                                    case "width":
                                                        sWidth = DornenoGlobal.ConvertNullAndTrim(xn.InnerText);
                                                        break;
                                                    case "height":
                                                        sHeight = DornenoGlobal.ConvertNullAndTrim(xn.InnerText);
                                                        break;
                                                    case "formula":
                                                        sUrl = EvaluteClientScriptForCustomFunction(DornenoGlobal.ConvertNullAndTrim(xn.InnerText));
                                                        break;
                                                    case "scrollbar":
                                                        bScrollbars = DornenoGlobal.ConvertNullToBool(xn.InnerText);
                                                        break;
                                                }
                                            }

                                            // Without an evaluated formula URL there is nothing to
                                            // open, so no button is added.
                                            if (sUrl.Length > 0)
                                            {
                                                // Render as li object
                                                string sOnClickScript = CommonShared.OpenPopupClientScript(sUrl, "CustomFunction", sWidth, sHeight, bScrollbars);
                                                // The caption with spaces turned into underscores
                                                // forms the button id; for example, "Open map" gives
                                                // "btnCustomFunction_Open_map".
                                                string sDisplayText = sLink.Replace(" ", "_");
                                                AddSettingOptionToList(sLink, "btnCustomFunction_" + sDisplayText, "javascript:ClosePopUpExtender('WheelSettingsBehaviorId'); " + sOnClickScript + ";return false;", "submenuPending-item", true);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }
            }
        }

        /// <summary>
        /// Expands item macros in the configured formula against the pending item, discarding the
        /// numeric result EvalItemMathMacro returns by ref, then lets CommonWeb.CheckButtonFormula
        /// process the text. A null input is returned unchanged; any exception yields an empty
        /// string, which makes the caller drop the button.
        /// </summary>
        private string EvaluteClientScriptForCustomFunction(string functionUrl)
        {
            string sUrl = functionUrl;
            try
            {
                if (functionUrl != null)
                {
                    double value = 0;

                    DornenoMacro oMacro = new DornenoMacro(m_App);
                    sUrl = oMacro.EvalItemMathMacro(sUrl, PendingItem, ref value);
                    sUrl = CommonWeb.CheckButtonFormula(m_App, sUrl);
                }
                return sUrl;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return string.Empty;
            }
        }

        private void AddExtendCaseOptionToWheelMenu()
        {
            // Extend-case requires edit rights and a folder main item whose case type is
            // extensible, whose data row has the EXTENDCASEITEMFIELD column, and whose value there
            // converts to false.
            if (PendingItem.MainItem.Rights.MayEdit)
            {
                IGaltaNiaFolder diFolder = null;
                if (PendingItem.MainItem is IGaltaNiaFolder)
                {
                    diFolder = PendingItem.MainItem as IGaltaNiaFolder;
                }

                if (diFolder != null && diFolder.CaseType != null)
                {
                    if (diFolder.CaseType.Extensible && diFolder.ItemDataRow.Table.Columns.Contains(EXTENDCASEITEMFIELD) && !DornenoGlobal.ConvertNullToBool(diFolder.ItemDataRow[EXTENDCASEITEMFIELD]))
                    {
                        string sMenuItemText = Common.DornenoApp.LoadString("PENDINGITEM_EXTEND_TITLE");
                        AddSettingOptionToList(sMenuItemText, "btnExtend_", "javascript:ExtendCase('" + sMenuItemText + "','" + PendingItem.ItemKey + "','" + PendingItem.MainItem.ItemKey + "');return false;", "submenuPending-item", true);
                    }
                }
            }
        }
        /// <summary>
        /// Manual tasks get no workflow-information option. For other tasks, a popup on
        /// WfProgress.aspx opens for this link instance with size arguments 0.8 and 0.8.
        /// </summary>
        private void AddWorkflowInformationOption()
        {
            try
            {
                if (PendingItem != null && !PendingItem.IsManual)
                {
                    string sPopupUrl = "WfProgress.aspx?WFLINST=" + PendingItem.ItemKey;
                    if (!string.IsNullOrEmpty(PendingItem.WorkflowInstanceKey))
                    {
                        // add WFINST parameter as WfProgress.aspx can also be used standalone
                        // for other overviews (e.g. WfOverview-e.g. ActiveWorkflows.aspx) 
                        sPopupUrl += "&WFINST=" + PendingItem.WorkflowInstanceKey;
                    }

                    string sOnClientClick = "javascript:ClosePopUpExtender('WheelSettingsBehaviorId');  showpopup('" + sPopupUrl + "','', 0.8, 0.8);return false;";
                    AddSettingOptionToList(Common.DornenoApp.LoadString("PENDINGITEM_WFINFO_TITLE"), "btnWFInfo", sOnClientClick, "submenuPending-item", true);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// A configured signing service takes precedence: when it is enabled only CanBeSigned
        /// matters and the digital-signature setting is ignored. Otherwise digital signing builds
        /// an open-file reference for DOCUMENT or FOLDER main items.
        /// </summary>
        private void AddSignfileOptionInList()
        {
            try
            {
                // Don't show this option if user is not allowed to sign documents or only has download rights on file
                if (m_App.User.CheckActionButtonRight(DornenoActionButtonRights.DigitallySignFiles) && PendingItem.MainItem.Rights.MayView)
                {
                    string sOnClientClick = string.Empty;
                    string sSignfileCondition = Common.DornenoApp.LoadString("PENDINGITEM_SIGN_TITLE").ToUpper();

                    if (m_App.Config.SigningServiceEnabled)
                    {
                        if (PendingItem.CanBeSigned)
                        {
                            // The sign-request script receives the JS-encoded task key, and the
                            // save happens on the client before the sign window opens.
                            sOnClientClick = string.Format("javascript:SaveAndShowSignRequestWindow({0},true);", DornenoGlobal.JSEncodeQuoted(PendingItem.ItemKey));
                        }
                    }
                    else if (m_App.Config.DigitalSignatureEnabled)
                    {
                        // IndexOf on the literal matches any item type found inside it, e.g.
                        // DOCUMENT at index 0 and FOLDER at index 9.
                        if ("DOCUMENT|FOLDER".IndexOf(PendingItem.MainItem.ItemType) >= 0)
                        {
                            sOnClientClick = GetOpenFileRef(sSignfileCondition, true);
                        }
                    }

                    if (!string.IsNullOrEmpty(sOnClientClick))
                    {
                        // SignFile action includes the handling of the pending item (if flagged so)
                        // Hence, complete this action first before actually handling the pending item (using additional javascript)
                        if (sOnClientClick.StartsWith("javascript:"))
                        {
                            // Only references with the javascript: prefix get the popup close and
                            // "return false" appended; other references are used as returned.
                            sOnClientClick += "ClosePopUpExtender('WheelSettingsBehaviorId');return false;";
                        }

                        AddSettingOptionToList(sSignfileCondition, "btnSignFile_", sOnClientClick, "submenuPending-item", true);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Returns the client script that opens the main item's linked document, or with bSign
        /// signs it. It is empty when no linked file is found or anything throws. When the task is
        /// to be handled after signing, signing goes through ValidateWFLinkInstanceAndSign with the
        /// approximate file count.
        /// </summary>
        private string GetOpenFileRef(string sHeaderText, bool bSign)
        {
            string sOnClientClick = string.Empty;
            try
            {
                IGaltaNia diLinkDoc = null;
                int iLinkDocFileCount = 0;
                int iPrintLogFileCount;

                string sShowFileIconUrl = "BLOB";

                iLinkDocFileCount = Common.DornenoApp.Item.GetApproxLinkDocFileCount(PendingItem.MainItem, out sShowFileIconUrl, out diLinkDoc, out iPrintLogFileCount);

                if (iLinkDocFileCount > 0 && diLinkDoc != null)
                {
                    if (PendingItem.HandleAfterSigning && bSign)
                    {
                        sOnClientClick = "javascript:return ValidateWFLinkInstanceAndSign("
                                        + DornenoGlobal.JSEncodeQuoted(PendingItem.ItemKey) + ",''," + iLinkDocFileCount
                                        + ", 'true');";
                    }
                    else
                    {
                        // CommonShared builds the reference from the linked document and the file
                        // count plus the print log file count; for example, two linked files and
                        // one print log file pass 3.
                        sOnClientClick = CommonShared.GetOpenFileRef(diLinkDoc, iLinkDocFileCount + iPrintLogFileCount, false, false, bSign, "", CommonShared.OpenFileMode.Put, sHeaderText);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return sOnClientClick;
        }

        /// <summary>
        /// Open-file is offered for main items other than DOCUMENT that the user may view. It
        /// reuses GetOpenFileRef without signing, and an empty reference means no option.
        /// </summary>
        private void AddShowfileOptionInList()
        {
            try
            {
                if (PendingItem != null && string.Compare(PendingItem.MainItem.ItemType, "DOCUMENT", true) != 0 && PendingItem.MainItem.Rights.MayView)
                {
                    string sShowfileCondition = Common.DornenoApp.LoadString("EDITFORMBUTTON_OPENFILE").ToUpper();
                    string sOnClickScript = GetOpenFileRef(sShowfileCondition, false);

                    if (sOnClickScript.Length > 0)
                    {
                        if (sOnClickScript.StartsWith("javascript:"))
                        {
                            sOnClickScript += "ClosePopUpExtender('WheelSettingsBehaviorId');return false;";
                        }

                        AddSettingOptionToList(sShowfileCondition, "btnOpenFile_", sOnClickScript, "submenuPending-item", true);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        private void AddFolderActionCommand()
        {
            try
            {
                string sReference;
                string sActionCommandText;
                // Only in frame mode, and only when CommonShared supplies a reference and caption
                // through its out parameters. The reference is inserted as a script statement
                // between the popup close and "return false".
                if (m_App.User.ShowPendingTaskInFrameMode && CommonShared.GetFolderActionCommandReference(PendingItem, out sReference, out sActionCommandText))
                {
                    AddSettingOptionToList(sActionCommandText, "btnOpenFolderItem_", "javascript:ClosePopUpExtender('WheelSettingsBehaviorId');" + sReference + ";return false;", "submenuPending-item", true);
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Adds the sub-case-type option for folder items whose case type has a live exclusive
        /// hierarchy child relation. The upper-cased title held in sBookKey serves as both menu
        /// name and dialog title. The container's hierarchical root book key goes to the client
        /// call together with the FOLDERFOLD relation.
        /// </summary>
        private void AddCaseType(IGaltaNia diMainItem)
        {
            try
            {
                // Only fold-exclusief is possible

                if (diMainItem != null && 0 == string.Compare(diMainItem.ItemType, "FOLDER", true))
                {
                    // A direct cast that relies on the FOLDER type check above; an item typed
                    // FOLDER that is not an IGaltaNiaFolder throws and is caught below.
                    IGaltaNiaFolder diFolder = (IGaltaNiaFolder)diMainItem;
                    String sBookKey = string.Empty;
                    if (diFolder != null && diFolder.CaseType != null)
                    {
                        if (ShowAddCaseTypeOption(diFolder.CaseType))
                        {
                            sBookKey = Common.DornenoApp.LoadString("PENDINGITEM_NEWMENU_ADDSUBCASETYPE").ToUpper();
                            AddSettingOptionToList(sBookKey, "btnAddCaseType", "javascript:ClosePopUpExtender('mnuNewItemMenu'); AddCaseType('" + sBookKey + "','" + PendingItem.MainItemKey + "','FOLDERFOLD','true','" + diFolder.Container.HierarchicalRootBookKey + "');return false;", "submenu-item newitemsettingsubmenu-item", true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Returns true once a relation not marked DeletedBy translates to
        /// Hierarchy_Child_Exclusive; an empty CaseTypeRelation instance is used only to call
        /// TranslateDatabaseRelationType with the stored relation type and parent flag. The break
        /// leaves only the inner loop, but the result stays true. Any exception, such as a null
        /// relations collection, yields false.
        /// </summary>
        private bool ShowAddCaseTypeOption(CaseType oCaseType)
        {
            bool bValue = false;
            try
            {
                CaseTypeRelation oCaseTypeRelations = new CaseTypeRelation();
                foreach (CaseTypeRelations oCTRelations in oCaseType.CaseTypeRelations)
                {
                    if (oCTRelations.CaseTypeRelation != null)
                    {
                        foreach (CaseTypeRelation oCTRelation in oCTRelations.CaseTypeRelation)
                        {
                            if (string.IsNullOrEmpty(oCTRelation.DeletedBy))
                            {
                                CaseTypeRelation.CaseTypeRelationType oRelationType = oCaseTypeRelations.TranslateDatabaseRelationType((CaseTypeRelation.CaseTypeDatabaseRelation)oCTRelation.RelationType, oCTRelation.CaseTypeRelationIsParent);
                                if (oRelationType == CaseTypeRelation.CaseTypeRelationType.Hierarchy_Child_Exclusive)
                                {
                                    bValue = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return bValue;
        }

        private void AddAnonymizeButton()
        {
            try
            {
                // Anonymize needs the user's anonymize permission, edit rights and the container's
                // AnonymizeDocumentsFromMetadata book property; failing any of these returns
                // early.
                if (!m_App.User.MayAnonymizeFiles || !PendingItem.MainItem.Rights.MayEdit || !PendingItem.MainItem.Container.CheckBookProperty(App.BookProperty.AnonymizeDocumentsFromMetadata))
                {
                    return;
                }

                // Because && binds tighter than ||, the type test passes for any FileMainItemTypes
                // entry, or for a type that has a DOCUMENT relation and may also print a DOCUMENT
                // tab.
                if ((m_App.FileMainItemTypes.IndexOf("|" + PendingItem.MainItem.ItemType + "|") > -1 || (!string.IsNullOrEmpty(m_App.Item.GetRelType(PendingItem.MainItem.ItemType, "DOCUMENT"))) && m_App.Config.MayPrintTab(PendingItem.MainItem.ItemType, "DOCUMENT")))
                {
                    string shortFilename;
                    int zaakFilecount;
                    IGaltaNia diLinkDoc;

                    // The key-based overload is used and only the returned file count matters; the
                    // option needs at least one linked file.
                    var numberOfFiles = m_App.Item.GetApproxLinkDocFileCount(PendingItem.MainItemKey, out shortFilename, out diLinkDoc, out zaakFilecount);

                    if (numberOfFiles > 0)
                    {
                        var onClick = "javascript:ClosePopUpExtender('WheelSettingsBehaviorId');";
                        onClick += "SaveAndShowAnonymize(" + DornenoGlobal.JSEncodeQuoted(PendingItem.MainItemKey) + "); return false;";
                        AddSettingOptionToList(m_App.LoadString("EDITFORMBUTTON_ANONYMIZE"), "btnAnonymize", onClick, "submenuPending-item", true);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        private void AddSendDigitalButton()
        {
            try
            {
                // Send-digital mirrors the anonymize guards, using the MaySendDigitalDocuments
                // permission and the EnableSendPaper book property.
                if (!m_App.User.MaySendDigitalDocuments || !PendingItem.MainItem.Rights.MayEdit || !PendingItem.MainItem.Container.CheckBookProperty(App.BookProperty.EnableSendPaper))
                {
                    return;
                }

                // Same precedence as the anonymize check: a FileMainItemTypes entry passes on its
                // own, while other types need both a DOCUMENT relation and MayPrintTab.
                if ((m_App.FileMainItemTypes.IndexOf("|" + PendingItem.MainItem.ItemType + "|") > -1
                        || (!string.IsNullOrEmpty(m_App.Item.GetRelType(PendingItem.MainItem.ItemType, "DOCUMENT")))
                        && m_App.Config.MayPrintTab(PendingItem.MainItem.ItemType, "DOCUMENT")))
                {
                    int numberOfFiles = 0;
                    // ShowSendDigital makes the final decision and supplies the file count, which
                    // is passed to the client script as a quoted string.
                    if(CommonShared.ShowSendDigital(PendingItem.MainItemKey, m_App, out numberOfFiles))
                    {
                        string onClick = "javascript:ClosePopUpExtender('WheelSettingsBehaviorId');";
                        onClick += "SaveAndShowSendDigital(" + DornenoGlobal.JSEncodeQuoted(PendingItem.MainItemKey) + ", '" + numberOfFiles.ToString() + "'); return false;";
                        AddSettingOptionToList(m_App.LoadString("EDITFORMBUTTON_SENDDIGITAL"), "btnSendDigital", onClick, "submenuPending-item", true);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Shared collection of pending li elements, keyed by display name and iterated in sorted
        /// order. Both menu builders fill it, and entries stay until RenderSortedMenuToControl
        /// moves and clears them, so each builder must render before the next one starts adding.
        /// </summary>
        private SortedDictionary<string, Control> sdSortedLiElements = new SortedDictionary<string, Control>();
    }
}
