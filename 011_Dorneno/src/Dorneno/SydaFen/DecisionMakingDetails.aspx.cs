/*
 * Displays one pending decision-making workflow activity as a five-step wizard and lets the
 * current user handle it. Page_Init takes the activity key from the "I" query value. Page_Load
 * falls back to the hidden field or to the main document key "M", checks rights, and then sets up
 * the tab controls, the handle button and the active step. The visible link-instance DataSet, the
 * end-date dictionary and the cached read-only flag are page fields shared by these methods. The
 * step index comes from either the main item's TEXT5 status or the activity's link type, and the
 * step logic in GetActiveStep, SetWizardActiveIndex and SideBarList_ItemDataBound must use the
 * same name-to-index order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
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
    public partial class DecisionMakingDetails : DornenoBasePage
    {
        #region Private Properties

        /// <summary>
        /// Contains the Item Key of contains db id of the PendingItem.
        /// After PageLoad it contains the Key of the Item (e.g. DOCDB3:100004)
        /// </summary>
        public string PendingItemKey { get; set; }
        /// <summary>
        /// COntains the GaltaNia PendingItem
        /// </summary>
        private IDecisionMakingWFLinkInstance PendingItem
        {
            // The activity is loaded only on first read, and only once a key is present. After
            // that the cached instance is returned, so changing PendingItemKey later in the
            // request does not reload it. While the key is null or empty, the getter returns null
            // and tries again on the next read.
            get
            {
                if (m_diPendingItem == null && !String.IsNullOrEmpty(PendingItemKey))
                {
                    // The "as" cast gives null when the key resolves to something that is not a
                    // decision-making link instance, and Page_Load then redirects to the pending
                    // items list.
                    m_diPendingItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(PendingItemKey, DornenoApp) as IDecisionMakingWFLinkInstance;
                }
                return m_diPendingItem;
            }
        }

        /// <summary>
		/// Gets a value indicating whether the ReadOnly Concept or not
		/// </summary>
		public bool ReadOnlyConcept
        {
            get
            {
                // The value -1 means "not computed yet". The flag starts at 1 (read-only) once an
                // activity exists, and only an active activity of the listed types can lower it to
                // 0. Without an activity the field stays -1, so it is worked out again on every
                // read.
                if (m_iReadOnlyConcept == -1)
                {
                    if (PendingItem != null)
                    {
                        m_iReadOnlyConcept = 1;
                        if (PendingItem.IsActive)
                        {
                            switch (PendingItem.DecisionMakingLinkInstanceType)
                            {
                                case DecisionMakingLinkType.AssignProcessmanager:
                                case DecisionMakingLinkType.RecreateConcept:
                                case DecisionMakingLinkType.AdjustConcept:
                                    m_iReadOnlyConcept = 0;
                                    break;
                                case DecisionMakingLinkType.RequestFeedbackProcessManager:
                                    // A feedback request is editable only when the item's row
                                    // holds a true value in the column named by the
                                    // AllowEditProposalField configuration setting.
                                    if (DornenoGlobal.ConvertNullToBool(PendingItem.ItemDataRow[DornenoApp.Config.AllowEditProposalField]))
                                    {
                                        m_iReadOnlyConcept = 0;
                                    }
                                    break;
                            }
                        }
                    }
                }

                // The int cache is passed through ConvertNullToBool to produce the result, so the
                // 1 and 0 written above decide what the getter returns.
                return DornenoGlobal.ConvertNullToBool(m_iReadOnlyConcept);
            }

            set
            {
                // Assigning the property writes 1 or 0 directly, which also stops the getter from
                // ever computing the value itself.
                if (value)
                {
                    m_iReadOnlyConcept = 1;
                }
                else
                {
                    m_iReadOnlyConcept = 0;
                }
            }
        }

        #endregion Private Properties

        #region Event Handlers

        /// <summary>
        /// ASP.NET allows the master page to be chosen only in PreInit or earlier, so it is set
        /// before the base handler runs.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            // This page uses a dedicated master page
            Common.SetWaplMasterPage(this, typeof(DornenoMaster53));
            base.OnPreInit(e);
        }

        /// <summary>
        /// Handles the Init event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void Page_Init(object sender, EventArgs e)
        {
            // These scripts supply the client functions that this page's generated script calls,
            // such as HandleFeedbackActivity, SaveChapterNotes, SetButtonBusy and
            // SetEditFormPrefix.
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.EditForm.js");
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
            Common.IncludeJSFile(Page, "jquery-ui-1.13.2.js");
            Common.IncludeJSFile(Page, "jquery.toast.min.js");

            Common.IncludeJSFile(Page, "Dorneno.TorraDex.DecisionMaking.js");
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Background.js");

            // The document summary script is included only when the configuration allows paid
            // features.
            if (DornenoApp.Config.JoinAiCanUsePaidFeatures)
            {
                Common.IncludeJSFile(Page, "AiDocSummary.js");
            }

            // Get ItemKey from querystring if it is available
            string queryPendingItemKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["I"]);
            // The query value passes through the AntiXss HTML fragment sanitizer and may be null
            // or empty. In that case Page_Load tries the hidden field and then the "M" main
            // document key.
            PendingItemKey = queryPendingItemKey;
        }

        /// <summary>
        /// retrieves pending itemkey from maindocument itemkey
        /// </summary>
        /// <param name="sMainItemKey"></param>
        private void GetPendingItemfromMainItemKey(string sMainItemKey)
        {
            // This asks for the manual workflow instance of the main document with item type
            // "DOCUMENT". When there is none, PendingItemKey and the hidden field stay unchanged.
            IGaltaNiaWFInstance pendingItemwfInstance = DornenoApp.WorkFlow.GetManualWorkflowInstanceFromItem(sMainItemKey, "DOCUMENT");
            if (pendingItemwfInstance != null)
            {
                // The result is kept in the shared field. Page_Load then skips loading it again,
                // and InitiatedBoardRoles and ActiveFeedbackActivityExists filter this same table.
                m_dsVisibleWorkflowLinkInstances = pendingItemwfInstance.GetVisibleWorkflowLinkInstances(false);//be sure all unvisible linkinstances are not processed
                if (m_dsVisibleWorkflowLinkInstances != null && m_dsVisibleWorkflowLinkInstances.Tables.Count > 0 && m_dsVisibleWorkflowLinkInstances.Tables[0].Rows.Count > 0)
                {
                    // DefaultView belongs to the table, so the filter and sort set here stay on
                    // it. Later callers replace the filter, but they inherit the IT_SEQUENCE sort,
                    // which does not matter because they only count rows.
                    DataView dv = m_dsVisibleWorkflowLinkInstances.Tables[0].DefaultView;
                    //search for active workflowlink instance for current user
                    dv.RowFilter = "MARK = 'Actief' and TEXT3 = '" + (DornenoApp.User.FullName ?? string.Empty).Replace("'", "''") + "' AND ITEM_DELETED IS NULL";
                    // The preferred match is an active instance assigned in TEXT3 to the current
                    // user's full name. Single quotes in the name are doubled to fit the filter
                    // expression syntax, so a name with one apostrophe is searched with two.
                    if (dv.Count > 0)
                    {
                        PendingItemKey = DornenoGlobal.ConvertNullAndTrim(dv[0]["ITEM_KEY"]);
                    }
                    else
                    {
                        // With no active match for the user, the newest non-deleted instance is
                        // chosen. For sequences 3, 7 and 5, the descending sort puts 7 first.
                        dv.RowFilter = "ITEM_DELETED IS NULL";
                        dv.Sort = "IT_SEQUENCE DESC";
                        if (dv.Count > 0)
                        {
                            PendingItemKey = DornenoGlobal.ConvertNullAndTrim(dv[0]["ITEM_KEY"]);
                        }
                    }

                    // The key is saved in the hidden field so that a later postback without "I"
                    // finds it at the hidden-field branch of Page_Load.
                    hdnPendingItemKey.Value = PendingItemKey;
                }
            }
        }

        /// <summary>
        /// Handles the Load event of the Page control
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Key sources are tried in order: the "I" query value read in Page_Init, then the
            // hidden field from an earlier request, then a lookup from the "M" main document key.
            if (String.IsNullOrEmpty(PendingItemKey))
            {
                if (String.IsNullOrEmpty(hdnPendingItemKey.Value))
                {
                    string mainItemKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["M"]);
                    if (!string.IsNullOrEmpty(mainItemKey))
                    {
                        GetPendingItemfromMainItemKey(mainItemKey);
                    }
                }
                else
                {
                    PendingItemKey = hdnPendingItemKey.Value;
                }
            }
            // The user needs either view rights on the main document or the right to handle this
            // activity. Otherwise Response.Redirect ends the request, so nothing below runs.
            if (PendingItem != null && PendingItem.Exists && (PendingItem.MainItem.Rights.MayView || PendingItem.CanHandleActivity(DornenoApp.User.UserName)))
            {
                // The dictionary is keyed by step status names and is read by
                // SideBarList_ItemDataBound to show completion dates for earlier steps.
                lstEndDates = PendingItem.Application.WorkFlow.GetEndDateList(PendingItem);
                // This loads the link instances only when the main-key lookup has not already
                // filled the field.
                if (PendingItem.WorkflowInstance != null && m_dsVisibleWorkflowLinkInstances == null)
                /*in case of meeting all items must be loaded, not only the visisble ones*/
                {
                    m_dsVisibleWorkflowLinkInstances = PendingItem.WorkflowInstance.GetVisibleWorkflowLinkInstances(false);
                }
                InitializeAllControls();
                // m_diPendingItem is filled here because PendingItem was read in the condition
                // above. The main key becomes the client global sDMDItemKey inside single quotes.
                ScriptManager.RegisterClientScriptBlock(Page, GetType(), "MainItemKey", "var sDMDItemKey = '" + m_diPendingItem.MainItem.ItemKey + "';", true);

                // A sidebar click has already moved the wizard to the chosen step, and resetting
                // the index here would undo that choice.
                if (!DornenoGlobal.ConvertNullAndTrim(Page.Request.Params["__EVENTTARGET"]).EndsWith("SideBarButton"))
                {
                    //don't update active wizardstep index when processing sidebar button event, after changing tabs in the sidebar.
                    SetWizardActiveIndex();
                }
                // The handle button is set up after the tab controls, and its text is adjusted
                // last inside InitializeHandleButton.
                InitializeHandleButton();
            }
            else
            {
                Response.Redirect("PendingItems.aspx");
            }

            // Step titles come from the string resources on every request that passes the rights
            // check.
            wzsConcept.Title = DornenoApp.LoadString("DECISIONSTEPCONCEPT_TITLE");
            wzsApprove.Title = DornenoApp.LoadString("DECISIONSTEPAPPROVE_TITLE");
            wzsCollect.Title = DornenoApp.LoadString("DECISIONSTEPCOLLECT_TITLE");
            wzsProcess.Title = DornenoApp.LoadString("DECISIONSTEPPROCESS_TITLE");
            wzsDecision.Title = DornenoApp.LoadString("DECISIONSTEPDECISION_TITLE");

            Page.MaintainScrollPositionOnPostBack = true;

            // The PDF download is handled after the page state is initialized so that PendingItem
            // is available.
            ProcessPagePostback();
        }

        /// <summary>
        /// Processes any action button click.
        /// </summary>
        private void ProcessPagePostback()
        {
            // Only a full postback can stream a file, because an UpdatePanel async response cannot
            // carry raw binary content.
            if (!ScriptManager.GetCurrent(Page).IsInAsyncPostBack)
            {
                string eventTarget = Request.Params["__EVENTTARGET"];
                // The event target is matched by suffix because the button's unique ID carries its
                // naming container prefixes.
                if (!string.IsNullOrEmpty(eventTarget) && eventTarget.EndsWith("btnGeneratePdf", StringComparison.InvariantCultureIgnoreCase) && PendingItem != null)
                {
                    // The helper builds a PDF for the main document and returns its path. The file
                    // is streamed and then deleted, and nothing is sent when the path does not
                    // exist.
                    string fullPath = DornenoApp.WorkFlow.CreateProposalPdf(PendingItem.MainItemKey);
                    if (File.Exists(fullPath))
                    {
                        HttpResponse response = Page.Response;
                        using (WebClient webclient = new WebClient())
                        {
                            response.Clear();
                            response.ClearContent();
                            response.ClearHeaders();
                            response.Buffer = true;
                            // Only the file name goes into the attachment header, so the server
                            // path is not exposed.
                            response.AddHeader("Content-Disposition", "attachment;filename=\"" + Path.GetFileName(fullPath) + "\"");
                            // The whole file is read into memory before it is written to the
                            // response.
                            byte[] data = webclient.DownloadData(fullPath);
                            response.BinaryWrite(data);
                        }
                        // The delete must happen before Response.End, which ends the request with
                        // a ThreadAbortException, so code after it would not run.
                        File.Delete(fullPath);
                        response.End();
                    }
                }
            }
        }

        /// <summary>
        /// Initializes all controls
        /// </summary>
        private void InitializeAllControls()
        {
            // Callers check PendingItem first, so this method assumes it is not null.
            wpDornenoSubTitle.PendingItem = PendingItem;
            wpDornenoPendingItemSummary.PendingItem = PendingItem;
            // The summary control receives its fields as a pipe-delimited list of column names.
            wpDornenoPendingItemSummary.DisplayFields = "|TEXT2|SUBJECT1|DOCUMENT_DATE|TEXT8|DEPARTMENT|TITLE|";

            wpApprovalTab.PendingItem = PendingItem;

            wpMeetingTab.DMDocumentKey = PendingItem.MainItemKey;
            wpMeetingTab.ReadOnlyConcept = ReadOnlyConcept;
            wpMeetingTab.PendingItem = PendingItem;

            //when the creator of the concept is equal to the current user the concept is also editable
            string creator = DornenoGlobal.ConvertNullAndTrim(PendingItem.ItemDataRow["TEXT3"]);

            // This flag is true only when ItemType2 equals the RequestFeedbackProcessManager type
            // name, ignoring case.
            bool conceptLinkinstance = String.Compare(PendingItem.ItemType2, DecisionMakingLinkType.RequestFeedbackProcessManager.ToString(), true) == 0;
            // Editing is possible only when ReadOnlyConcept is false, and then also needs one of
            // these: the user's full name matches the TEXT3 creator (case-sensitive), the user is
            // that creator's delegate, or the activity is a feedback request. For example, with
            // ReadOnlyConcept false a feedback request stays editable for any user.
            bool contentEditable = (!ReadOnlyConcept && ((String.Compare(creator, DornenoApp.User.FullName) == 0 || LoggedInUserIsDelegateForCreator(creator)) ||
                                    conceptLinkinstance));
            bool conceptContentReadOnly = !(contentEditable);//e.g. for feedback

            // Only the concept tab gets this stricter flag. The approval, meeting, process and
            // decision tabs get ReadOnlyConcept unchanged.
            wpConceptTab.ReadOnlyConcept = conceptContentReadOnly;

            wpConceptTab.PendingItem = PendingItem;
            wpApprovalTab.ReadOnlyConcept = ReadOnlyConcept;
            wpDornenoSubTitle.InitiatedBoardRoles = InitiatedBoardRoles();

            wpProcessTab.ReadOnlyConcept = ReadOnlyConcept;
            wpProcessTab.PendingItem = PendingItem;

            // The decision tab receives its item and final layout only for final-decision
            // activities. For other items, its visibility is handled by SetWizardActiveIndex.
            if (String.Compare(PendingItem.ItemType2, DecisionMakingLinkType.FinalDecision.ToString(), true) == 0)
            {
                wpDecisionTab.PendingItem = PendingItem;
                wpDecisionTab.LayoutType = DornenoDecisionMakingConcept.ConceptLayout.DecisionFinale;
                wpDecisionTab.Visible = true;

                wpDecisionTab.ReadOnlyConcept = ReadOnlyConcept;
            }

            spanCommentsHeader.InnerText = DornenoApp.LoadString("WORKFLOWCOMMENTS_HEADING_TEXT");
            // This is the same cached instance that PendingItem returns.
            wpIcActivityPane.Item = m_diPendingItem;
            wpIcActivityPane.NotesStyle = WfNotesStyle.StatusDropDown;
        }

        /// <summary>
        /// The creator is stored as a full name, so it is mapped to a user object before the
        /// delegate check.
        /// </summary>
        private bool LoggedInUserIsDelegateForCreator(String sCreator)
        {
            return DornenoApp.User.IsDelegateFor(DornenoUser.GetUserFromFullName(sCreator, DornenoApp));
        }

        /// <summary>
        /// The five listed link types always count as board-initiated. Any other type counts only
        /// when a visible link instance has ITEMTYPE_KEY2 matching "CONCEPT". A LIKE pattern
        /// without wildcards acts as a plain equality test, which covers meetings not scheduled
        /// through the normal path.
        /// </summary>
        private bool InitiatedBoardRoles()
        {
            bool bInitiatedBoard = false;
            if (PendingItem != null && PendingItem.MainItem != null)
            {
                switch (PendingItem.DecisionMakingLinkInstanceType)
                {
                    case DecisionMakingLinkType.Concept:
                    case DecisionMakingLinkType.AssignProcessmanager:
                    case DecisionMakingLinkType.TransferProcessManager:
                    case DecisionMakingLinkType.Meeting:
                    case DecisionMakingLinkType.FinalDecision:
                        {
                            bInitiatedBoard = true;
                        }
                        break;
                    default:
                        {
                            if (!bInitiatedBoard)
                            {
                                // Might be an unscheduled meeting;
                                if (m_dsVisibleWorkflowLinkInstances != null && m_dsVisibleWorkflowLinkInstances.Tables.Count > 0
                                    && m_dsVisibleWorkflowLinkInstances.Tables[0].Rows.Count > 0)
                                {
                                    DataView dv = m_dsVisibleWorkflowLinkInstances.Tables[0].DefaultView;
                                    // This filter replaces the filter left on the shared
                                    // DefaultView by GetPendingItemfromMainItemKey.
                                    dv.RowFilter = "ITEMTYPE_KEY2 like '" + DecisionMakingLinkType.Concept.ToString().ToUpper() + "'";
                                    bInitiatedBoard = dv.Count > 0;
                                }
                            }
                        }
                        break;
                }
            }

            return bInitiatedBoard;
        }

        /// <summary>
        /// Proposal and feedback handling is configured only for active activities. The text
        /// adjustment runs for inactive ones too.
        /// </summary>
        private void InitializeHandleButton()
        {
            if (PendingItem != null)
            {
                if (PendingItem.IsActive)
                {
                    // The creator check compares the main document's ITEM_CREATED_BY login with
                    // the user name or alternate user name. The delegate check uses the activity's
                    // TEXT3 full name.
                    string creator = DornenoGlobal.ConvertNullAndTrim(PendingItem.MainItem.ItemDataRow["ITEM_CREATED_BY"]);
                    //when the creator of the concept is equal to the current user the concept is also editable
                    string currentUser = DornenoGlobal.ConvertNullAndTrim(PendingItem.ItemDataRow["TEXT3"]);
                    // Because the test is "greater than 0", a match must come after the leading
                    // pipe. "Concept" is found at 1 and "RecreateConcept" at 9, both ignoring
                    // case, while an empty type gives 0 and fails.
                    bool bIsConcept = "|CONCEPT|RECREATECONCEPT|".IndexOf(PendingItem.ItemType2, StringComparison.InvariantCultureIgnoreCase) > 0 &&
                                      (0 == String.Compare(creator, DornenoApp.User.UserName) || 0 == String.Compare(creator, DornenoApp.User.AlternateUserName)
                                    || LoggedInUserIsDelegateForCreator(currentUser));

                    // A final decision is handled by the document creator (compared ignoring case)
                    // or by an admin user.
                    bool bIsFinalSolution = "|FINALDECISION|".IndexOf(PendingItem.ItemType2, StringComparison.InvariantCultureIgnoreCase) > 0 &&
                                            (0 == String.Compare(creator, DornenoApp.User.UserName, true) || DornenoApp.User.IsAdminUser(false));

                    if (bIsConcept || bIsFinalSolution)
                    {
                        InitializeHandleButtonforProposal();
                    }

                    // Unlike the checks above, ItemType2 is searched for inside the feedback type
                    // name, and a match at position 0 counts as found.
                    if (DecisionMakingLinkType.RequestFeedbackProcessManager.ToString().IndexOf(PendingItem.ItemType2, StringComparison.InvariantCultureIgnoreCase) >= 0)
                    {
                        InitializeHandleButtonforFeedback();
                    }
                }

                // This runs after the initializers above, so it can replace their text. For a
                // final decision, the proposal text DECISION_FINALOUTCOME_HANDLETEXT is replaced
                // by DMD_HANDLEBUTTON_FINALDECSION whenever that resource is not empty.
                SetTextForHandleButton();
            }
        }

        /// <summary>
        /// Replaces the text from the "Handle" button to more appropriate text
        /// </summary>
        private void SetTextForHandleButton()
        {
            // The button sits inside the wizard template, so it is looked up there. If it is
            // missing, nothing changes.
            Button btnStatus = wz.FindControl("btnStatus") as Button;
            if (DornenoApp != null && btnStatus != null)
            {
                DecisionMakingLinkType type = PendingItem.DecisionMakingLinkInstanceType;
                if (PendingItem.IsActive)
                {
                    string sNewButtontext = string.Empty;
                    switch (type)
                    {
                        case DecisionMakingLinkType.RecreateConcept:
                        case DecisionMakingLinkType.AdjustConcept:
                            {
                                sNewButtontext = DornenoApp.LoadString("DMD_HANDLEBUTTON_CONCEPT");
                            }
                            break;
                        case DecisionMakingLinkType.RequestFeedbackProcessManager:
                            {
                                sNewButtontext = DornenoApp.LoadString("DMD_HANDLEBUTTON_FEEDBACK");
                            }
                            break;
                        case DecisionMakingLinkType.FinalDecision:
                            {
                                sNewButtontext = DornenoApp.LoadString("DMD_HANDLEBUTTON_FINALDECSION");
                            }
                            break;
                    }
                    // Other link types, or an empty resource string, leave the text from the
                    // earlier initializers in place.
                    if (!string.IsNullOrEmpty(sNewButtontext))
                    {
                        btnStatus.Text = sNewButtontext;
                    }
                }
            }
        }

        /// <summary>
        /// checks if an active feedback activity exists
        /// </summary>
        /// <param name="bNoFeedbackActivities">Sets this flag to false if there are no feedback activities found in the links.</param>
        /// <returns>true if there is an active feedback activity</returns>
        private bool ActiveFeedbackActivityExists(out bool bNoFeedbackActivities)
        {
            // With no link-instance data, the out flag reports "no feedback" and the method
            // returns false.
            bNoFeedbackActivities = true;

            if (m_dsVisibleWorkflowLinkInstances != null && m_dsVisibleWorkflowLinkInstances.Tables.Count > 0 && m_dsVisibleWorkflowLinkInstances.Tables[0].Rows.Count > 0)
            {
                DataView dv = m_dsVisibleWorkflowLinkInstances.Tables[0].DefaultView;
                // The first filter counts all feedback requests and the second counts only those
                // marked 'Actief'. For example, three feedback rows with one active give false for
                // the out flag and true for the result.
                dv.RowFilter = "ITEMTYPE_KEY2 like '" + DecisionMakingLinkType.RequestFeedbackProcessManager.ToString().ToUpper() + "'";
                bNoFeedbackActivities = dv.Count == 0;

                dv.RowFilter = "ITEMTYPE_KEY2 like '" + DecisionMakingLinkType.RequestFeedbackProcessManager.ToString().ToUpper() + "' AND MARK like 'Actief'";

                // Check whether any request for feedback activities are still active.
                return dv.Count > 0;
            }

            return false;
        }
        #endregion

        protected void btnPostback_Click(object sender, EventArgs e)
        {
            // The update panel is refreshed on demand when the client triggers this hidden button.
            upDMD.Update();
        }

        /// <summary>
        /// Initializes the handle button for feedback activity.
        /// </summary>
        private void InitializeHandleButtonforFeedback()
        {
            // Any failure here is only traced, and the button keeps its markup settings.
            try
            {
                Button btnStatus = wz.FindControl("btnStatus") as Button;
                if (btnStatus != null)
                {
                    bool bCausesPostback = true;
                    bool bVisible = true;
                    // JSEncodeQuoted's output is placed in the script without added quotes, so it
                    // serves as the whole third argument to HandleFeedbackActivity.
                    string sBusyTooltip = DornenoGlobal.JSEncodeQuoted(DornenoApp.LoadString("BUSY"));
                    // The shared helper supplies the text, style, tooltip and postback behaviour
                    // for this activity.
                    Common.GetHandleButtonProperties(PendingItem, out string sText, out string sCssClass, out string sReason, out bCausesPostback, out bVisible, out string sTooltip);

                    btnStatus.Text = sText;
                    btnStatus.ToolTip = DornenoGlobal.HtmlAttributeEncode(sTooltip);
                    btnStatus.CssClass = sCssClass;
                    btnStatus.Visible = bVisible;
                    // The client function's return value decides whether the postback goes ahead,
                    // because an OnClientClick that returns false cancels it.
                    btnStatus.OnClientClick = "return HandleFeedbackActivity('" + PendingItem.ItemKey + "',this," + sBusyTooltip + ")";
                    btnStatus.UseSubmitBehavior = !bCausesPostback;
                    btnStatus.Visible = true;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        private void InitializeHandleButtonforProposal()
        {
            // The proposal button is not configured while the main document's TEXT5 status is
            // "Accorderen", ignoring case, which GetActiveStep maps to step index 1.
            if (0 != (String.Compare(DornenoGlobal.ConvertNullAndTrim(PendingItem.MainItem.ItemDataRow["TEXT5"]), "Accorderen", true)))
            {
                string text;
                string cssClass;
                string tooltip;
                string reason;
                bool causesPostback = true;
                bool visible = true;

                Common.GetHandleButtonProperties(PendingItem, out text, out cssClass, out reason, out causesPostback, out visible, out tooltip);

                Button btnStatus = wz.FindControl("btnStatus") as Button;
                if (btnStatus != null)
                {
                    // This test is case-sensitive, unlike the one in InitializeHandleButton, so
                    // only an upper-case FINALDECISION value takes this branch.
                    if ("|FINALDECISION|".IndexOf(PendingItem.ItemType2) > 0)
                    {
                        btnStatus.Text = DornenoApp.LoadString("DECISION_FINALOUTCOME_HANDLETEXT");
                        // The client marks the button busy and then returns true so that the
                        // postback continues.
                        btnStatus.OnClientClick = String.Format("SetButtonBusy(this,{0})", DornenoGlobal.JSEncodeQuoted(DornenoApp.LoadString("BUSY"))) + "; return true;";
                        // The handler is attached on every request during Page_Load, before
                        // ASP.NET raises postback events, so btnStatus_Click receives the click.
                        btnStatus.Click += new EventHandler(this.btnStatus_Click);
                    }
                    else
                    {
                        btnStatus.Text = text;
                        // Chapter notes are saved on the client before the postback continues.
                        btnStatus.OnClientClick = "SaveChapterNotes(true, false);return true;";//validate required fields here
                        btnStatus.Click += new EventHandler(this.btnStatus_Click);
                    }
                    btnStatus.ToolTip = DornenoGlobal.HtmlAttributeEncode(tooltip);
                    btnStatus.CssClass = cssClass;
                    btnStatus.Visible = visible;
                    btnStatus.UseSubmitBehavior = causesPostback;
                    btnStatus.Visible = true;
                }
            }
        }

        private void btnStatus_Click(object sender, EventArgs e)
        {
            // A final decision is closed on the server: MARK is set to "Afgehandeld", the item is
            // committed, and the user goes back to the pending items list.
            if (PendingItem != null && String.Compare(PendingItem.ItemType2, DecisionMakingLinkType.FinalDecision.ToString(), true) == 0)
            {
                PendingItem.ItemDataRow["MARK"] = "Afgehandeld";
                PendingItem.Commit();
                Response.Redirect("PendingItems.aspx");
            }
            else
            {
                bool bConceptActivityAvailable = false;
                // The button's client ID is JS-encoded with quotes and becomes the first argument
                // to HandleConcept.
                string targetid = DornenoGlobal.JSEncodeQuoted((sender as WebControl).ClientID);

                // C# evaluates the operands from left to right, so
                // GetHandleConceptConfirmationMessage fills bConceptActivityAvailable before that
                // flag's ToString runs. The script therefore receives "True" or "False".
                ScriptManager.RegisterStartupScript(Page, GetType(),
                   "HandleConcept",
                   "HandleConcept(" + targetid + ", '" + PendingItem.ItemKey + "', '" +
                       PendingItem.MainItem.ItemKey + "', '" + GetHandleConceptConfirmationMessage(out bConceptActivityAvailable) + "', '" + bConceptActivityAvailable.ToString() + "', '" + DornenoApp.LoadString("BUSY") + "');",
                   true);
            }
        }

        /// <summary>
        /// The message and flag have three outcomes. With no feedback requests, the first message
        /// is used and the flag is true. With a feedback request still active, the second message
        /// is used and the flag is false. With feedback present but none active, the message is
        /// empty and the flag is true.
        /// </summary>
        private string GetHandleConceptConfirmationMessage(out bool bHandleMainItem)
        {
            string sConfirmationMessage = string.Empty;
            bHandleMainItem = false;

            bool bNoFeedbackActivities = false;
            bool bActiveFeedbackActivities = ActiveFeedbackActivityExists(out bNoFeedbackActivities);

            if (bNoFeedbackActivities)
            {
                bHandleMainItem = true;//automatically handle the main document (and deny ignored user responsibilities)
                sConfirmationMessage = DornenoApp.LoadString("DECISIONMAKINGCONCEPT_WITHOUTFEEDBACKMESSAGE");
            }
            else if (bActiveFeedbackActivities)
            {
                sConfirmationMessage = DornenoApp.LoadString("DECISIONMAKINGCONCEPT_WITHOUTFEEDBACRECEIVEDKMESSAGE");
            }

            // An empty message also sets the flag when a resource string is empty. The flag is
            // therefore false only when feedback is still active and its message resource has
            // text.
            if (String.IsNullOrEmpty(sConfirmationMessage))
            {
                bHandleMainItem = true;
            }
            return sConfirmationMessage;
        }

        /// <summary>
        /// Handles the ItemDataBound event of the SideBarList control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataListItemEventArgs"/> instance containing the event data.</param>
        protected void SideBarList_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            // Each sidebar bullet is styled against the workflow's current step from
            // GetActiveStep. Earlier steps are green and show their end date, the current step is
            // blue, and later steps are gray and cannot be clicked. Separator images instead
            // follow wz.ActiveStepIndex, the step being viewed.
            try
            {
                int iIndex = e.Item.ItemIndex;
                // divStatus, imgSeparator and lblStatusEndDate are looked up inside dlstStatus,
                // while divLabel and divStatusEndDate are direct children of the item.
                HtmlGenericControl divItems = e.Item.FindControl("dlstStatus") as HtmlGenericControl;
                if (divItems != null)
                {
                    HtmlGenericControl divStatus = divItems.FindControl("divStatus") as HtmlGenericControl;
                    HtmlGenericControl divLabel = e.Item.FindControl("divLabel") as HtmlGenericControl;
                    HtmlGenericControl divStatusEndDate = e.Item.FindControl("divStatusEndDate") as HtmlGenericControl;
                    Image imgSeparator = divItems.FindControl("imgSeparator") as Image;
                    Label lblStatusEndDate = divItems.FindControl("lblStatusEndDate") as Label;
                    if (divStatus != null && divLabel != null)
                    {
                        int iCurStepIdx = GetActiveStep();
                        if (e.Item.ItemIndex == iCurStepIdx)
                        {
                            divStatus.Attributes["class"] = "statesblue";
                            divLabel.Style.Add("padding-top", "10px");
                        }
                        else if (e.Item.ItemIndex < iCurStepIdx)
                        {
                            divStatus.Attributes["class"] = "statesgreen";
                            if (divStatusEndDate != null)
                            {
                                divStatusEndDate.Visible = true;
                            }
                            // Item indexes map to status keys in GetActiveStep's order, so item 2
                            // reads "AGENDEREN". A missing key or label throws, and the catch
                            // below then skips the rest of that item, including its separator
                            // image.
                            if (lstEndDates.Count > e.Item.ItemIndex)
                            {
                                //DPRTL-21372
                                switch (e.Item.ItemIndex)
                                {
                                    case 0:
                                        lblStatusEndDate.Text = DornenoGlobal.HtmlEncode(lstEndDates["CONCEPT"]);
                                        break;

                                    case 1:
                                        lblStatusEndDate.Text = DornenoGlobal.HtmlEncode(lstEndDates["ACCORDEREN"]);
                                        break;

                                    case 2:
                                        lblStatusEndDate.Text = DornenoGlobal.HtmlEncode(lstEndDates["AGENDEREN"]);
                                        break;

                                    case 3:
                                        lblStatusEndDate.Text = DornenoGlobal.HtmlEncode(lstEndDates["VERGADEREN"]);
                                        break;

                                    case 4:
                                        lblStatusEndDate.Text = DornenoGlobal.HtmlEncode(lstEndDates["BESLUIT DEFINITIEF"]);
                                        break;
                                }
                            }
                        }
                        else if (e.Item.ItemIndex > iCurStepIdx)
                        {
                            divStatus.Attributes["class"] = "statesgray";
                            divLabel.Style.Add("padding-top", "10px");
                            LinkButton sideBarButton = e.Item.FindControl("SideBarButton") as LinkButton;
                            if (sideBarButton != null)
                            {
                                // Returning false on the client cancels the postback, so steps
                                // later than the workflow's current one cannot be opened.
                                sideBarButton.OnClientClick = "return false;";
                            }
                        }

                        if (imgSeparator != null)
                        {
                            // Index 4 is the last of the five steps, so it has no separator.
                            if (iIndex != 4) // never on last item
                            {
                                // For example, when step 2 is being viewed, item 2 gets
                                // progress-wg, item 1 gets progress-gw, and every other item gets
                                // progress-gg.
                                if (iIndex == wz.ActiveStepIndex)
                                {
                                    imgSeparator.ImageUrl = "~/images/HandlerUI/progress-wg@2x.png";
                                }
                                else if (iIndex + 1 == wz.ActiveStepIndex)
                                {
                                    imgSeparator.ImageUrl = "~/images/HandlerUI/progress-gw@2x.png";
                                }
                                else
                                {
                                    imgSeparator.ImageUrl = "~/images/HandlerUI/progress-gg@2x.png";
                                }
                            }
                            else
                            {
                                imgSeparator.Visible = false;
                            }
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
        /// Finds the index of the active wizard step (bullets 0 to 4)
        /// </summary>
        /// <returns></returns>
        private int GetActiveStep()
        {
            // An unknown or empty status name leaves the result at step 0.
            int iActiveStep = 0;
            if (PendingItem != null)
            {
                string sTabName = string.Empty;
                // For an inactive activity, the step comes from its link type, and
                // GetCurrentTabName maps it to the step that follows. A finished Meeting gives
                // "AGENDEREN", which is step 2. Otherwise the main document's TEXT5 status is
                // used.
                if (!PendingItem.IsActive && !string.IsNullOrEmpty(PendingItem.ItemType2))
                {
                    sTabName = GetCurrentTabName();
                }
                else
                {
                    sTabName = DornenoGlobal.ConvertNullAndTrim(PendingItem.MainItem.ItemDataRow["TEXT5"]).ToUpper();
                }

                switch (sTabName)
                {
                    case "CONCEPT":
                        iActiveStep = 0;
                        break;
                    case "ACCORDEREN":
                        iActiveStep = 1;
                        break;
                    case "AGENDEREN":
                        iActiveStep = 2;
                        break;
                    case "VERGADEREN":
                        iActiveStep = 3;
                        break;
                    case "BESLUIT DEFINITIEF":
                        iActiveStep = 4;
                        break;
                    default:
                        break;
                }
            }

            return iActiveStep;
        }

        /// <summary>
        /// Sets the initial position in the wizard
        /// </summary>
        private void SetWizardActiveIndex()
        {
            // The step name is worked out the same way as in GetActiveStep. Every tab up to the
            // chosen step is made visible before the wizard index is set.
            if (PendingItem != null)
            {
                string sTabName = string.Empty;
                if (!PendingItem.IsActive && !string.IsNullOrEmpty(PendingItem.ItemType2))
                {
                    sTabName = GetCurrentTabName();
                }
                else
                {
                    sTabName = DornenoGlobal.ConvertNullAndTrim(PendingItem.MainItem.ItemDataRow["TEXT5"]).ToUpper();
                }

                switch (sTabName)
                {
                    case "ACCORDEREN":
                        wpConceptTab.Visible = true;
                        wpApprovalTab.Visible = true;
                        wz.ActiveStepIndex = 1;
                        // The same type and key are used in every branch, so if this method runs a
                        // second time in a request (once in Page_Load and again in
                        // Page_PreRender), the registration counts as a duplicate.
                        ScriptManager.RegisterStartupScript(this, GetType(), "EditFormPrefix",
                                                           "if (SetEditFormPrefix)\r\n" +
                                                           "SetEditFormPrefix('" + wpConceptTab.ClientID + "');\r\n",
                                                           true);
                        break;

                    case "AGENDEREN":
                        wpConceptTab.Visible = true;
                        wpApprovalTab.Visible = true;
                        wpMeetingTab.Visible = true;
                        wz.ActiveStepIndex = 2;
                        ScriptManager.RegisterStartupScript(this, GetType(), "EditFormPrefix",
                                                           "if (SetEditFormPrefix)\r\n" +
                                                           "SetEditFormPrefix('" + wpMeetingTab.ClientID + "');\r\n",
                                                           true);
                        break;

                    case "VERGADEREN":
                        wpConceptTab.Visible = true;
                        wpApprovalTab.Visible = true;
                        wpMeetingTab.Visible = true;
                        wpProcessTab.Visible = true;
                        wz.ActiveStepIndex = 3;
                        // The process and final decision steps register no edit-form prefix.
                        break;

                    case "BESLUIT DEFINITIEF":
                        wpConceptTab.Visible = true;
                        wpApprovalTab.Visible = true;
                        wpMeetingTab.Visible = true;
                        wpProcessTab.Visible = true;
                        wpDecisionTab.Visible = true;
                        wz.ActiveStepIndex = 4;
                        break;

                    // Step 0 and any unrecognised status name fall here and show only the concept
                    // tab.
                    default:
                        wpConceptTab.Visible = true;
                        ScriptManager.RegisterStartupScript(this, GetType(), "EditFormPrefix",
                                                           "if (SetEditFormPrefix)\r\n" +
                                                           "SetEditFormPrefix('" + wpConceptTab.ClientID + "');\r\n",
                                                           true);
                        wz.ActiveStepIndex = 0;
                        break;
                }
            }
        }

        /// <summary>
        /// Gets the workflowlink name
        /// </summary>
        /// <returns></returns>
        private string GetCurrentTabName()
        {
            string sTabName = string.Empty;
            DecisionMakingLinkType eType = DecisionMakingLinkType.Unknown;
            // The parse ignores case. If parsing fails, or the type is not one of those listed,
            // the result is an empty name, which both step methods treat as step 0.
            if (Enum.TryParse(PendingItem.ItemType2, true, out eType))
            {
                switch (eType)
                {
                    case DecisionMakingLinkType.Concept:
                    case DecisionMakingLinkType.RescheduleMeeting:
                    case DecisionMakingLinkType.TransferProcessManager:
                        sTabName = "ACCORDEREN";
                        break;

                    case DecisionMakingLinkType.Meeting:
                        sTabName = "AGENDEREN";
                        break;

                    case DecisionMakingLinkType.AssignProcessmanager:
                        sTabName = "VERGADEREN";
                        break;

                    case DecisionMakingLinkType.FinalDecision:
                        sTabName = "BESLUIT DEFINITIEF";
                        break;

                    default:
                        break;
                }
            }

            return sTabName;
        }

        protected void Page_PreRender(object sender, EventArgs e)
        {
            // This needs the view right only, so a user admitted through CanHandleActivity alone
            // gets none of this processing.
            if (PendingItem != null && PendingItem.MainItem.Rights.MayView)
            {
                if (Page.IsPostBack)
                {
                    // Do not reload the details page after saving all decisions.
                    string sAsyncPostBackSourceElementID = DornenoGlobal.ConvertNullAndTrim(ScriptManager.GetCurrent(Page).AsyncPostBackSourceElementID);
                    // Once every decision has been saved, the user is sent to the pending items
                    // list instead of seeing the details again.
                    if (sAsyncPostBackSourceElementID.EndsWith("btnSaveAllDecisions", StringComparison.InvariantCultureIgnoreCase))
                    {
                        Response.Redirect("PendingItems.aspx");
                    }

                    // After a post-back the active wizard step will be set to the 'current' wizard step in the workflow.
                    // But if the user clicks on a wizard step in the side-bar then we should ignore the current wizard step and
                    // set the index of the active wizard step to that wizard step that belongs to the side-bar.
                    string sEventTarget = DornenoGlobal.ConvertNullAndTrim(Request.Params["__EVENTTARGET"]);
                    if (!sEventTarget.EndsWith("SideBarButton"))
                    {
                        SetWizardActiveIndex();
                    }
                }

                // The property form is built only when the viewed step is the workflow's current
                // step. For example, with the workflow at step 2 and step 0 opened from the
                // sidebar, the form container is hidden.
                if (GetActiveStep() == wz.ActiveStepIndex)
                {
                    LoadProperties();
                }
                else
                {
                    HtmlGenericControl divPropsContainer = wz.FindControl("divProperties") as HtmlGenericControl;
                    if (divPropsContainer != null)
                    {
                        divPropsContainer.Visible = false;
                    }
                }
            }
        }

        #region FillFormFields
        /// <summary>
        /// Adds the field.
        /// </summary>
        /// <param name="dfField">The df field.</param>
        /// <param name="divContainer">The div container.</param>
        private void AddField(DornenoField dfField, HtmlGenericControl divContainer)
        {
            // Each field becomes a row div with three columns: description, clear button and
            // value. The description is created first so that AddFieldContents can link it to the
            // value control through ForControl.
            try
            {
                if (dfField != null)
                {
                    DornenoField dfFieldGlobal = dfField;
                    EditFormFieldProperties dfFieldProperties = new EditFormFieldProperties(PendingItem, dfFieldGlobal);

                    HtmlGenericControl tr = new HtmlGenericControl("div");
                    tr.Attributes.Add("class", "row");
                    // The row ID is built from the column name, for example "ROW_TEXT4".
                    tr.ID = "ROW_" + dfFieldGlobal.Field;

                    EditFormFieldDescription effdDescription = AddDescription(tr, dfFieldProperties);
                    AddButton(tr, dfFieldProperties);
                    AddFieldContents(tr, dfFieldProperties, effdDescription);

                    divContainer.Controls.Add(tr);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        private EditFormFieldDescription AddDescription(HtmlGenericControl tr, EditFormFieldProperties dfFieldProperties)
        {
            try
            {
                // On failure this returns null, and the later ForControl assignment then fails
                // inside AddFieldContents's own catch.
                EditFormFieldDescription efdDescription = CommonShared.InitWaplUserControl<EditFormFieldDescription>(Page);
                AddFormControlToTableRow(tr, efdDescription, dfFieldProperties, "col_4 columnsfordecisioncontrol defaultfontforhandlerui", true);
                return efdDescription;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return null;
        }

        /// <summary>
        /// Constructs the edit form
        /// </summary>
        /// <param name="tr">The row the control is added to.</param>
        /// <param name="efb">The edit form control.</param>
        private void AddFormControlToTableRow(HtmlGenericControl tr, EditFormField efb, EditFormFieldProperties dfFieldProperties, string sStyle, bool bShowButton)
        {
            try
            {
                HtmlGenericControl divContainer = new HtmlGenericControl("div");
                divContainer.Attributes.Add("class", sStyle);
                if ((efb != null))
                {
                    // The flag is true only while LoadProperties adds the final decision field, so
                    // only that control binds to the main document.
                    if (m_addingDecisionField)
                    {
                        efb.Item = PendingItem.MainItem; //Within other edit form controls, the master document is used for retrieving profile fields.
                    }
                    else
                    {
                        efb.Item = PendingItem;
                    }

                    efb.Properties = dfFieldProperties;
                    divContainer.Controls.Add(efb);
                };
                tr.Controls.Add(divContainer);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        private void AddButton(HtmlGenericControl tr, EditFormFieldProperties dfFieldProperties)
        {
            try
            {
                EditFormButton btnFormButtonClearField = CommonShared.InitWaplUserControl<EditFormButton>(this.Page);
                AddFormControlToTableRow(tr, btnFormButtonClearField, dfFieldProperties, "col_1 editformtablecellbuttonfield", false);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        private void AddFieldContents(HtmlGenericControl tr, EditFormFieldProperties dfFieldProperties, EditFormFieldDescription effdDescription)
        {
            try
            {
                // A field type not listed below leaves this null, and only an empty column div is
                // added.
                EditFormField formControl = null;

                // A completed activity or a read-only field always gets the read-only control.
                // Otherwise the type decides, with String and Numeric sharing the text control.
                if ((PendingItem != null) && (PendingItem.IsCompleted || dfFieldProperties.ProfileField.ReadOnly))
                {
                    formControl = CommonShared.InitWaplUserControl<EditFormReadOnlyFieldValue>(this.Page);
                }
                else
                {
                    if (dfFieldProperties.ProfileField.FieldType == Dorneno.DornenoApp.App.FieldType.String || dfFieldProperties.ProfileField.FieldType == Dorneno.DornenoApp.App.FieldType.Numeric)
                    {
                        formControl = CommonShared.InitWaplUserControl<EditFormTextFieldValue>(this.Page);
                    }
                    else if (dfFieldProperties.ProfileField.FieldType == Dorneno.DornenoApp.App.FieldType.Datetime)
                    {
                        formControl = CommonShared.InitWaplUserControl<EditFormDateFieldValue>(this.Page);
                    }
                    else if (dfFieldProperties.ProfileField.FieldType == Dorneno.DornenoApp.App.FieldType.Bool)
                    {
                        formControl = CommonShared.InitWaplUserControl<EditFormBoolFieldValue>(this.Page);
                    }
                }

                AddFormControlToTableRow(tr, formControl, dfFieldProperties, "col_7 last columnsfordecisioncontrol defaultfontforhandlerui", false);
                effdDescription.ForControl = formControl;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// The value -1 means ReadOnlyConcept has not been computed, 1 means read-only and 0 means
        /// editable.
        /// </summary>
        private int m_iReadOnlyConcept = -1;
        private IDecisionMakingWFLinkInstance m_diPendingItem;
        /// <summary>
        /// This is shared by GetPendingItemfromMainItemKey, Page_Load, InitiatedBoardRoles and
        /// ActiveFeedbackActivityExists, which all filter its first table's DefaultView.
        /// </summary>
        private DataSet m_dsVisibleWorkflowLinkInstances;
        /// <summary>
        /// The keys are step status names such as "CONCEPT", filled in Page_Load from the
        /// workflow's end date list.
        /// </summary>
        private Dictionary<string, string> lstEndDates = new Dictionary<string, string>();
        private int m_iAllowToEditFinalDecision = -1;
        /// <summary>
        /// This is set only around the AddField call for the final decision field.
        /// </summary>
        private bool m_addingDecisionField = false;
        #endregion FillFormFields

        private void LoadProperties()
        {
            HtmlGenericControl divPropContainer = wz.FindControl("divProperties") as HtmlGenericControl;
            if (divPropContainer != null)
            {
                divPropContainer.Visible = true;
            }

            HtmlGenericControl spanPropertiesHeader = wz.FindControl("spanPropertiesHeader") as HtmlGenericControl;
            if (spanPropertiesHeader != null)
            {
                spanPropertiesHeader.InnerText = DornenoApp.LoadString("WORKFLOWFORM_HEADING_TEXT");
            }
            // An open activity uses its own form fields. A completed one reloads the profile
            // without an item so that the original layout is shown.
            DornenoProfile dp = PendingItem.FormFields;
            if (PendingItem.IsCompleted)
            { // In case the item handled (completed), we want to see the original field layout (even if some fields are marked as read-only)
                dp = new DornenoProfile(DornenoApp, PendingItem.FormFields.ProfileKey, DornenoProfile.ProfileType.ProfileOnlyWithoutItem);
                dp.Load();
            }

            foreach (DornenoField df in dp)
            {
                try
                {
                    // A read-only field is still shown when its name occurs in "TEXT7|DATE3":
                    // "TEXT7" is found at 0 and "DATE3" at 6.
                    bool bShowInForm = df.ShowInForm && (!df.ReadOnly || "TEXT7|DATE3".IndexOf(df.Field) >= 0);
                    if (bShowInForm)
                    {
                        // When the workflow link's decision type is Ok, TEXT5 and TEXT7 are
                        // hidden. Without a workflow link nothing is hidden here.
                        bShowInForm = (null == PendingItem.WorkflowLink) || (PendingItem.WorkflowLink.DecisionType != LinkDecisionType.Ok) || (0 != String.Compare(df.Field, "TEXT5", true) && 0 != String.Compare(df.Field, "TEXT7", true));
                    }
                    // The checks below replace the earlier result instead of narrowing it. For
                    // example, TEXT6 is shown whenever it has a value, even if ShowInForm is
                    // false.
                    if (0 == String.Compare(df.Field, "MARK", true))
                    {
                        bShowInForm = PendingItem.IsCompleted;
                    }
                    if (0 == String.Compare(df.Field, "TEXT3", true))
                    {
                        bShowInForm = false;//DPRTL-9794 do not change creator when the document is opened by somebody else
                    }
                    if (0 == String.Compare(df.Field, "TEXT6", true))
                    {
                        bShowInForm = DornenoGlobal.ConvertNullAndTrim(PendingItem.ItemDataRow["TEXT6"]).Length > 0;
                    }
                    // TEXT7 is hidden whenever the approval step, index 1, is being viewed.
                    if (bShowInForm && 0 == String.Compare(df.Field, "TEXT7", true) && wz.ActiveStepIndex == 1)
                    {
                        bShowInForm = false;
                    }
                    // The container is looked up for each field. If it is missing, no field is
                    // added.
                    HtmlGenericControl divPropsContainer = wz.FindControl("divPropertiesContainer") as HtmlGenericControl;
                    if (divPropsContainer != null)
                    {
                        if (bShowInForm)
                        {
                            AddField(df, divPropsContainer);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failing field is traced and skipped, and the loop continues with the next
                    // one.
                    System.Diagnostics.Trace.Write(ex);
                }
            }
            // AddField catches every exception itself, so the flag is always reset after the call,
            // even if building the TEXT4 row fails.
            if (PendingItem.DecisionMakingLinkInstanceType == DecisionMakingLinkType.FinalDecision)
            {
                HtmlGenericControl divPropsContainer = wz.FindControl("divPropertiesContainer") as HtmlGenericControl;
                DornenoField dfField = PendingItem.MainItem.FormFields["TEXT4", true];/*always use mainitem as form, TEXT4 must be saved in the item**/
                m_addingDecisionField = true;//Within other edit form controls, the master document is used for retrieving profile fields. In edit forms we need for every field the linkinstance item for getting the field values
                AddField(dfField, divPropsContainer);
                m_addingDecisionField = false;
            }
        }
    }
}
