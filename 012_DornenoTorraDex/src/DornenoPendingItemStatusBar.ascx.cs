using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorneno.EvdaBex;

namespace Dorneno.TorraDex
{
    public partial class DornenoPendingItemStatusBar : System.Web.UI.UserControl
    {
        #region Private members

        /// <summary>
        /// At most five steps are shown at once; longer lists are cut to a window around the
        /// current step by ShowShowStatus.
        /// </summary>
        private const int MAXSTATUS = 5;
        /// <summary>
        /// Steps shown before the current one when the list is cut.
        /// </summary>
        private const int AMOUNTPREVSTATUS = 1;
        /// <summary>
        /// Steps shown after the current one when the list is cut; with one before, the window is
        /// five steps wide, matching MAXSTATUS.
        /// </summary>
        private const int AMOUNTNEXTSTATUS = 3;

        private int m_iStatusCount;

        private Dorneno.GaltaNia.IGaltaNiaWFLinkInstance m_oWFInstance;

        private List<string> m_lstStatusList;

        /// <summary>
        /// Index of the current step in StatusList; -1 means no status is known and every step is
        /// drawn grey.
        /// </summary>
        private int m_iCurrentStatusIndex;

        /// <summary>
        /// Completion date text per step name, filled by AssignStatusEndDates; null until that
        /// runs, and then no end dates are shown.
        /// </summary>
        private Dictionary<string, string> m_dicActionStatus;

        private string m_sCurrentStatus = string.Empty;

        private string m_sEndStatus = string.Empty;

        private string m_sWorkflowStatusTableKey = string.Empty;

        #endregion

        #region Public members

        /// <summary>
        /// Gets or sets the pending item.
        /// </summary>
        /// <value>The pending item.</value>
        public Dorneno.GaltaNia.IGaltaNiaWFLinkInstance PendingItem
        {
            get { return this.m_oWFInstance; }
            set { this.m_oWFInstance = value; }
        }

        /// <summary>
        /// Gets or sets the status list.
        /// </summary>
        /// <value>The status list.</value>
        public List<string> StatusList
        {
            get { return this.m_lstStatusList; }
            set { this.m_lstStatusList = value; }
        }

        /// <summary>
        /// Key of the workflow status table which holds the workflow status.
        /// </summary>
        public string WorkflowStatusTableKey
        {
            get { return m_sWorkflowStatusTableKey; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the statuses are defined by the ztc.
        /// </summary>
        /// <value><c>true</c> if [status defined by ztc]; otherwise, <c>false</c>.</value>
        public bool StatusDefinedByZtc { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the item has been handled by a temporary result activity.
        /// </summary>
        /// <value><c>true</c> if [handled immediately result activity]; otherwise, <c>false</c>.</value>
        public bool HandledImmediatelyResultActivity { get; set; }

        #endregion

        #region Event handlers

        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The list is built and bound only on first load; on postback the DataList is rebuilt
            // from view state and the bind handler does not run again.
            if (!this.Page.IsPostBack)
            {
                this.AssignStatusList();
            }
        }

        /// <summary>
        /// Statuses the list_ item data bound.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.DataListItemEventArgs"/> instance containing the event data.</param>
        protected void StatusList_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            try
            {
                HtmlGenericControl oHgcContainer = e.Item.FindControl("dlstStatus") as HtmlGenericControl;

                if (this.ShowShowStatus(e.Item.ItemIndex))
                {
                    oHgcContainer.Attributes["class"] = "statusbar";
                    // Each visible step gets an equal share of the width, using integer division:
                    // with five or more steps each gets 20%, with three steps 33%. m_iStatusCount
                    // must be set before binding or this divides by zero.
                    Unit oTotalWidthOfStatusBar = new Unit(100 / Math.Min(MAXSTATUS, this.m_iStatusCount), UnitType.Percentage);
                    oHgcContainer.Style.Add(HtmlTextWriterStyle.Width, oTotalWidthOfStatusBar.ToString());

                    HtmlGenericControl oHgcStatusContainer = e.Item.FindControl("divStatus") as HtmlGenericControl;
                    Image oImgArrow = e.Item.FindControl("imgProgressBar") as Image;
                    Label oLblStatus = e.Item.FindControl("lblStatus") as Label;

                    string activityname = (string)e.Item.DataItem;
                    int iIndex = e.Item.ItemIndex;
                    // The last step has no arrow after it.
                    if (iIndex != (this.m_iStatusCount - 1))
                    {
                        oImgArrow.Visible = true;

                        if (this.m_iCurrentStatusIndex == -1) // No status known, make sure all statuses are displayed in grey
                        {
                            oImgArrow.ImageUrl = "~/images/HandlerUI/progress-gg@2x.png";
                        }
                        else if (iIndex == this.m_iCurrentStatusIndex + 1)
                        {
                            oImgArrow.ImageUrl = "~/images/HandlerUI/progress-wg@2x.png";
                        }
                        else if ((iIndex + 1) == this.m_iCurrentStatusIndex + 1)
                        {
                            oImgArrow.ImageUrl = "~/images/HandlerUI/progress-gw@2x.png";
                        }
                        else
                        {
                            oImgArrow.ImageUrl = "~/images/HandlerUI/progress-gg@2x.png";
                        }
                    }
                    else
                    {
                        oImgArrow.Visible = false;
                    }

                    if (activityname.Length > 0)
                    {
                        HtmlGenericControl oHgcStatusEndDateContainer = e.Item.FindControl("divStatusEndDate") as HtmlGenericControl;
                        HtmlGenericControl oHgcLabelContainer = e.Item.FindControl("divLabel") as HtmlGenericControl;

                        if (this.m_iCurrentStatusIndex == -1) // No status found: make sure all statuses are displayed in grey.
                        {
                            oHgcStatusContainer.Attributes["class"] = "statesgreen statesskipped";
                        }
                        else if ((this.m_iCurrentStatusIndex + 1 < iIndex) && !PendingItem.MainItem.IsProcessed)
                        {
                            // Transition has not been reached yet
                            oHgcStatusContainer.Attributes["class"] = "statesgray";
                            oHgcStatusEndDateContainer.Visible = false;
                            oHgcLabelContainer.Style.Add(HtmlTextWriterStyle.PaddingTop, "10px");
                        }
                        else if ((this.m_iCurrentStatusIndex + 1 == iIndex) && !PendingItem.MainItem.IsProcessed)
                        {
                            // Transition is the current transition
                            // Highlight this statusbar in its entirety
                            oHgcContainer.Attributes["class"] += " activestatusbar";

                            oHgcStatusContainer.Attributes["class"] = "statesblue";
                            oHgcStatusContainer.Attributes["title"] = Common.DornenoApp.LoadString("CURRENTACTIONSTATUS_TOOLTIP");
                            oLblStatus.Attributes["style"] = "color : #0AA5C3";
                            oHgcStatusEndDateContainer.Visible = false;
                            oHgcLabelContainer.Style.Add(HtmlTextWriterStyle.PaddingTop, "10px");
                        }
                        else
                        {
                            // Transition has already been handled
                            string statesgreen = "statesgreen";
                            if (m_dicActionStatus != null)
                            {
                                Label oLblStatusEndDate = e.Item.FindControl("lblStatusEndDate") as Label;
                                if (m_dicActionStatus.ContainsKey(activityname))
                                {
                                    oLblStatusEndDate.Text = Dorneno.EvdaBex.DornenoGlobal.HtmlEncode(m_dicActionStatus[activityname]);
                                }
                                else if (iIndex != this.m_iStatusCount - 1) // last status has no result
                                {
                                    // Transition has been skipped
                                    statesgreen += " statesskipped";
                                }
                            }
                            oHgcStatusContainer.Attributes["class"] = statesgreen;
                            oHgcStatusContainer.Attributes["title"] = Common.DornenoApp.LoadString("SETACTIONSTATUS_TOOLTIP");
                        }
                        oLblStatus.Text = Dorneno.EvdaBex.DornenoGlobal.HtmlEncode(activityname);
                        oLblStatus.ToolTip = Dorneno.EvdaBex.DornenoGlobal.HtmlAttributeEncode(activityname);
                    }
                }
                else
                {
                    // status is not shown, so hide this item completely
                    oHgcContainer.Style.Add(HtmlTextWriterStyle.Display, "none");
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Determines whether the status at the given index is shown.
        /// </summary>
        private bool ShowShowStatus(int iIndex)
        {
            try
            {
                // Lists of up to five steps are always shown in full.
                if (this.StatusList.Count <= MAXSTATUS)
                {
                    return true;
                }

                // Determine where to start showing statuses: either from the transition before current transition, or from the start
                int iFrom = m_iCurrentStatusIndex - AMOUNTPREVSTATUS;
                int iSubtractFromIndexTo = 0;   // Number of steps we should add to 'iTo' if 'iFrom' is below the start
                if (iFrom < 0)
                {
                    iSubtractFromIndexTo = Math.Abs(iFrom);
                }
                // Determine end of showing the status: either from the transition after the current, or from the end
                int iTo = m_iCurrentStatusIndex + AMOUNTNEXTSTATUS + iSubtractFromIndexTo;
                // Shifting both ends together keeps the window at five steps when it would run
                // past the end of the list.
                while (iTo >= this.StatusList.Count)
                {
                    iTo--;
                    iFrom--;
                }
                if(iFrom < 0)
                {
                    iFrom = 0;
                }

                return (iIndex >= iFrom && iIndex <= iTo);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
            // On any error the step is shown, so a failure never hides the bar.
            return true;
        }

        /// <summary>
        /// Assigns the status list.
        /// </summary>
        private void AssignStatusList()
        {
            try
            {
                string strNextStep = string.Empty;
                // The bar stays hidden unless a list of at least two steps is bound below.
                divPendingItemStatus.Visible = false;

                if ((this.PendingItem != null) && (this.PendingItem.ItemDataRow != null))
                {
                    if (this.StatusList == null)
                    {
                        this.StatusList = new List<string>();
                    }

                    // The current status is read from the status table field when there is one;
                    // otherwise, only when StatusDefinedByZtc is set, it comes from the workflow
                    // instance.
                    if (this.PendingItem.StatusTableField != null)
                    {
                        // Since we also have a status table field, we will only have to show the status once: within the status table
                        // Go to current step
                        DornenoField df = this.PendingItem.StatusTableField;
                        m_sCurrentStatus = df != null ? DornenoGlobal.ConvertNullAndTrim(this.PendingItem.MainItem.ItemDataRow[df.Field]) : string.Empty;
                        if (!string.IsNullOrEmpty(m_sCurrentStatus) && !StatusList.Contains(m_sCurrentStatus))
                        {
                            StatusList.Add(m_sCurrentStatus);
                        }

                        // No status known
                        if (string.IsNullOrEmpty(m_sCurrentStatus))
                        {
                            m_iCurrentStatusIndex = -1;
                        }
                    }
                    else if (this.StatusDefinedByZtc)
                    {
                        // Ztc defines status table, so let the current status be defined by the workflow instead
                        m_sWorkflowStatusTableKey = DornenoGlobal.ConvertNullAndTrim(this.PendingItem.WorkflowLink.Workflow.ItemDataRow["TITLE"]);

                        Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(m_sWorkflowStatusTableKey, this.PendingItem.Application, "TABLE");

                        m_sCurrentStatus = PendingItem.GetCurrentStatusFromWFLInstance(out strNextStep);
                        this.PendingItem.DisplayContext["HandleButtonText"] = m_sCurrentStatus;
                        if (!string.IsNullOrEmpty(m_sCurrentStatus) && !StatusList.Contains(m_sCurrentStatus))
                        {
                            StatusList.Add(m_sCurrentStatus);
                        }

                        // No status known
                        if(string.IsNullOrEmpty(m_sCurrentStatus))
                        {
                            m_iCurrentStatusIndex = -1;
                        }
                    }

                    // The end status is appended last so it is always the final step unless it was
                    // already in the list.
                    if (this.PendingItem.WorkflowLink != null && !string.IsNullOrEmpty(this.PendingItem.WorkflowLink.StatusTableValueKey))
                    {
                        // Get the final step and add it to the list
                        Dorneno.GaltaNia.IGaltaNia iGaltaNia = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(this.PendingItem.WorkflowLink.StatusTableValueKey, this.PendingItem.Application, "TABLECON");
                        m_sEndStatus = DornenoGlobal.ConvertNullAndTrim(iGaltaNia.ItemDataRow["TEXT1"]);
                        if (!StatusList.Contains(m_sEndStatus))
                        {
                            StatusList.Add(m_sEndStatus);
                        }
                    }

                    // If more then one step, then determine current step and set controls
                    if ((StatusList != null) && (StatusList.Count > 1))
                    {
                        // This may insert completed statuses at the front of StatusList, so it
                        // must run before the current index is looked up.
                        AssignStatusEndDates();

                        if (HandledImmediatelyResultActivity)
                        {
                            // If this item has been handled using temporary result activity, we have to discard the last
                            // found status. Otherwise we'd erraneously see the item in its final state (gray) instead of (blue).
                            m_sCurrentStatus = StatusList[StatusList.Count - 2];
                        }
                        if (!string.IsNullOrEmpty(m_sCurrentStatus))
                        {
                            // Status names are matched case-insensitively.
                            this.m_iCurrentStatusIndex = this.StatusList.FindIndex(
                                delegate(string s) { return s.ToLower() == m_sCurrentStatus.ToLower(); });

                            // Since the current status is not contained in the known acivities of this workflow, we will erraneously
                            // skip ALL activities and will show a 'gray' status bar for all of them.
                            // Instead we now assume all activities have already been concluded, which allows us to show the correct
                            // activity as being in progress (in a 'blue' status bar)
                            if (this.m_iCurrentStatusIndex < 0)
                            {
                                this.m_iCurrentStatusIndex = 0;
                            }
                        }
                        // Must be set before DataBind, since ItemDataBound and ShowShowStatus read
                        // it.
                        this.m_iStatusCount = StatusList.Count;

                        // Assign to control and bind
                        this.dlStatusList.DataSource = StatusList;
                        this.dlStatusList.DataBind();

                        divPendingItemStatus.Visible = true;

                        // A white background marks the case where the current index points at the
                        // last step.
                        divPendingItemStatus.Style.Add(HtmlTextWriterStyle.BackgroundColor, (this.m_iCurrentStatusIndex + 1 == this.m_iStatusCount) ? "white" : "#F3F6F7");
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Assigns the status end dates.
        /// </summary>
        private void AssignStatusEndDates()
        {
            try
            {
                // Get all end dates per action/status
                if (this.PendingItem.Application != null)
                {
                    // Only the first date per status is kept when names repeat.
                    m_dicActionStatus = new Dictionary<string, string>();
                    DornenoApp.App oDornenoApp = this.PendingItem.Application;
                    Dictionary<string, DateTime> oDicStatus = this.PendingItem.WorkflowInstance.GetStatusCompletionDates();

                    foreach (string status in oDicStatus.Keys)
                    {
                        DornenoDate date = new DornenoDate(oDicStatus[status]);
                        string succeedingStatus = date.ToString(oDornenoApp.User.Language, false);
                        if (!m_dicActionStatus.ContainsKey(status))
                        {
                            m_dicActionStatus.Add(status, succeedingStatus);
                        }

                        if (!StatusDefinedByZtc)
                        {
                            // Unless statuses come from the Ztc, completed statuses missing from
                            // the list are inserted at the front, ahead of the current and end
                            // steps.
                            if (!StatusList.Contains(status))
                            {
                                // Each insert goes to index 0, so these end up in reverse of the
                                // dictionary's key order.
                                StatusList.Insert(0, status);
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

        #endregion
    }
}
