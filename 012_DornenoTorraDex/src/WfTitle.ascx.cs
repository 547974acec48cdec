/*
 * Renders a workflow's title, up to two progress bars and a line of start, due, completion or
 * estimated-completion dates for one workflow instance. SetWorfklowContext must run before
 * Page_Load: it stores the link history and node manager and builds the workflow object, and
 * without that object Page_Load renders nothing. Page_Load calls CalculateDates first, which fills
 * the shared date fields and then calls CalculateDueDate. It then picks the percentage
 * calculations and bar layout from whether the instance has ended and whether a due date exists,
 * and writes the date line last. The estimated end date comes from a recursive walk of the link
 * graph from each open step to an end point, keeping the shortest total due term.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using System.Diagnostics;
using Dorneno.DornenoApp.WorkFlow;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// Workflow title and progress usercontrol
    /// </summary>
    public class WfTitle : System.Web.UI.UserControl
    {
        /// <summary>
        /// DateTime.MinValue marks a date as not set, and every branch in the control tests against
        /// it. End stays unset while the instance is open, and due stays unset when there is no due
        /// term.
        /// </summary>
        private DateTime m_dtStartDate = System.DateTime.MinValue;
        private DateTime m_dtEndDate = System.DateTime.MinValue;
        private DateTime m_dtEstimationDate = System.DateTime.MinValue;
        private DateTime m_dtDueDate = System.DateTime.MinValue;

        /// <summary>
        /// -1 marks a percentage as not calculated. ShowCompletedPercentage only treats an elapsed
        /// value above zero as real, so -1 gives the plain bar class.
        /// </summary>
        private int m_iElapsedTimePercentage = -1;
        private int m_iCompletedPercentage = -1;

        WfLinkHistory m_wlh;
        WfLinkNodeManager m_wnm;
        GaltaNiaWorkFlow m_diw;
        private string m_sWorkflowInstanceKey = string.Empty;
        /// <summary>
        /// Set when any node visited in the estimation walk has more child connections than the
        /// configured limit. It then halts the loops in every caller, and ShowWorkflowDates shows
        /// the estimate as unknown instead of a date.
        /// </summary>
        private bool m_bStopEstimation = false;
        /// <summary>
        /// A value of zero or less turns the child-count limit off, because GetTimespanToEndPoint
        /// only applies it when the value is above zero.
        /// </summary>
        private int m_iWFLinkChildNodeCountToCalcEstEndDate = Common.DornenoApp.Config.WFLinkChildNodeCountToCalcEstEndDate;

        protected Label lblWfTitle;
        protected HtmlTableRow trProgressEstimated;
        protected Label lblElapsedTime;
        protected HtmlTableCell tdCompletedPercentageEstimated;
        protected HtmlTableCell tdPendingPercentageEstimated;
        protected Label lblPercentageEstimated;
        protected HtmlTableRow trProgressActual;
        protected Label lblPercentageCompleted;
        protected HtmlTableCell tdCompletedPercentageActual;
        protected HtmlTableCell tdPendingPercentageActual;
        protected Label lblPercentageActual;
        protected Label lblEstimation;
        protected System.Web.UI.WebControls.Image imgInfo;

        /// <summary>
        /// Default page load event
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // m_diw is only created by SetWorfklowContext when a workflow key exists, so without
            // that call nothing is set or shown.
            if (m_diw != null)
            {
                if (WorkflowInstanceKey != null && WorkflowInstanceKey.Length > 0)
                {
                    // With an instance key but an empty item reference, the title label is left as
                    // it is.
                    string sActItemRef = m_wlh.ActItemReference;
                    if (sActItemRef.Length > 0)
                    {
                        lblWfTitle.Text = DornenoGlobal.HtmlEncode(sActItemRef + " - " + WorkflowName);
                    }
                }
                else
                {
                    lblWfTitle.Text = DornenoGlobal.HtmlEncode(WorkflowName);
                }
                // Both rows are hidden before CalculateDates, because CalculateDueDate can switch
                // the estimated row back on. Doing it the other way round would hide a due-term
                // row that should be visible.
                trProgressEstimated.Visible = false;
                trProgressActual.Visible = false;

                CalculateDates();

                if (DateTime.Compare(m_dtEndDate, DateTime.MinValue) == 0) // workflowinstance not finished
                {
                    // The elapsed percentage has to be computed before ShowCompletedPercentage,
                    // because the bar class compares it with the completed percentage.
                    CalculateCompletedPercentage();
                    CalculateElapsedPercentage();
                    ShowCompletedPercentage();

                    if (DateTime.Compare(m_dtDueDate, DateTime.MinValue) != 0) // current worflow step has duedate set
                    {
                        ShowElapsedPercentage();
                    }
                }
                else if (DateTime.Compare(m_dtDueDate, DateTime.MinValue) == 0)  // workflowinstance is finished and current workflow step has no duedate set
                {
                    CalculateCompletedPercentage();
                    ShowCompletedPercentage();

                }
                else // workflowinstance is finished and current workflow step has duedate set
                {
                    // When the instance has finished and has a due date, no percentages are
                    // calculated. The two bars instead compare the actual duration with the due
                    // term.
                    ShowCompletedAndDueTermLines();
                }

                ShowWorkflowDates();
            }
        }
        /// <summary>
        /// set workflow dates like startdate, estimated completiondate
        /// </summary>
        private void ShowWorkflowDates()
        {
            // Every part of the line is built from the date fields set by CalculateDates,
            // formatted in the user's language.
            lblEstimation.Text = Common.DornenoApp.LoadString("STARTDATE") + ": " + new DornenoDate(m_dtStartDate).ToString(Common.DornenoApp.User.Language);
            if (DateTime.Compare(m_dtDueDate, DateTime.MinValue) != 0)
            {
                lblEstimation.Text = lblEstimation.Text + " - " + Common.DornenoApp.LoadString("DUEDATE") + ": " + new DornenoDate(m_dtDueDate).ToString(Common.DornenoApp.User.Language);
            }
            if (DateTime.Compare(m_dtEndDate, DateTime.MinValue) != 0)
            {
                // An unlinked instance gets its end date from the latest link deletion, so it is
                // labelled as an unlink date rather than a completion date.
                if (m_wlh != null && m_wlh.IsUnlinked)
                    lblEstimation.Text = lblEstimation.Text + " - " + Common.DornenoApp.LoadString("WFUNLINKDATE");
                else
                    lblEstimation.Text = lblEstimation.Text + " - " + Common.DornenoApp.LoadString("COMPLETIONDATE");

                lblEstimation.Text = lblEstimation.Text + ": " + new DornenoDate(m_dtEndDate).ToString(Common.DornenoApp.User.Language);
            }
            else
            {
                // While the instance is open, the estimate is shown only if it was set and the
                // graph walk was not stopped. A stopped walk shows the unknown text and an info
                // icon with a tooltip.
                if (DateTime.Compare(m_dtEstimationDate, DateTime.MinValue) != 0 && !m_bStopEstimation)
                {
                    lblEstimation.Text = lblEstimation.Text + " - " + Common.DornenoApp.LoadString("ESTCOMPLETIONDATE") + ": " + new DornenoDate(m_dtEstimationDate).ToString(Common.DornenoApp.User.Language);
                }
                else if (m_bStopEstimation)
                {
                    lblEstimation.Text = lblEstimation.Text + " - " + Common.DornenoApp.LoadString("ESTCOMPLETIONDATE") + ": " + Common.DornenoApp.LoadString("MACRO_UNKNOWN");
                    imgInfo.Visible = true;
                    imgInfo.ToolTip = Common.DornenoApp.LoadString("ESTCOMPLETIONDATEUNKNOWN_TOOLTIP");
                }
            }
        }


        /// <summary>
        /// calculate workflow start and end date and calculate estimation end date
        /// </summary>
        private void CalculateDates()
        {
            // Collects history positions of steps that are neither start nor end point, still have
            // PROCESSED = N and are not marked Afgehandeld (case-insensitive). Nothing is
            // collected for an unlinked instance.
            List<int> iUnhandledLinkInstanceIndexes = new List<int>();
            // find workflowlinkinstance with nodetyp 0 (startpoint of workflow)
            if (m_wlh != null && m_wlh.History != null)
            {
                for (int i = 0; i < m_wlh.History.Length; i++)
                {
                    switch (m_wlh.History[i].NodeDefinition.LinkType)
                    {
                        case LinkType.StartPoint:
                            // This value is overwritten below by the instance's own DATE1 when the
                            // instance object exists.
                            m_dtStartDate = DornenoGlobal.ConvertNullToDate(m_wlh.History[i].ItemDataRow["DATE1"]);
                            break;
                        case LinkType.EndPoint:
                            // If several end-point entries exist, the last one in history order
                            // wins.
                            m_dtEndDate = DornenoGlobal.ConvertNullToDate(m_wlh.History[i].ItemDataRow["DATE1"]);
                            break;
                        default:
                            if (string.Compare(DornenoGlobal.ConvertNullAndTrim(m_wlh.History[i].ItemDataRow["PROCESSED"]), "N", true) == 0 && string.Compare(DornenoGlobal.ConvertNullAndTrim(m_wlh.History[i].ItemDataRow["MARK"]), "Afgehandeld", true) != 0 && !m_wlh.IsUnlinked)
                            {
                                iUnhandledLinkInstanceIndexes.Add(i);
                            }
                            break;
                    }

                    // For an unlinked instance, the end date becomes the latest ITEM_DELETED over
                    // all entries. A deleted date earlier than the current end date never lowers
                    // it.
                    if (m_wlh.IsUnlinked)
                    {
                        DateTime dtLinkDeleted = DornenoGlobal.ConvertNullToDate(m_wlh.History[i].ItemDataRow["ITEM_DELETED"]);
                        
                        if (DateTime.Compare(dtLinkDeleted, m_dtEndDate)>0)
                            m_dtEndDate = dtLinkDeleted;
                    }
                }
                if (m_wlh.WorkflowInstance != null)
                {
                    m_dtStartDate = DornenoGlobal.ConvertNullToDate(m_wlh.WorkflowInstance.ItemDataRow["DATE1"]);
                }

                // The estimate is only needed while the instance is open. A zero span from the
                // helper makes the estimate equal to now.
                if (m_dtEndDate == DateTime.MinValue)
                {
                    TimeSpan ts = GetMinimumDurationUntilEndPoint(iUnhandledLinkInstanceIndexes);
                    m_dtEstimationDate = DateTime.Now.Add(ts);
                }
                // CalculateDueDate runs only here, after History was checked to be non-null, which
                // it relies on when it loops over History.
                CalculateDueDate();
            }
        }

        /// <summary>
        /// With fewer than 50 link definitions, each open step's remaining span is computed and the
        /// smallest is kept. A zero minimum counts as not yet set, so a later value replaces it.
        /// For example, open steps with spans of 30h and 12h give 12h. With 50 or more, the
        /// workflow instance's DATE2 is used when it lies after today, measured from today's
        /// midnight. Any exception is traced and the span found so far is returned.
        /// </summary>
        private TimeSpan GetMinimumDurationUntilEndPoint(List<int> iUnhandledLinkInstanceIndexes)
        {
            TimeSpan tsMinDurationUntilEndpoint = new TimeSpan();
            try
            {
                if (m_wnm.AllLInks.Count < 50)
                {
                    foreach (Int32 iind in iUnhandledLinkInstanceIndexes)
                    {
                        string sLinkDef = m_wlh.History[iind].NodeDefinition.ItemKey;
                        TimeSpan tsTimeSpanToEndPoint = tsMinDurationUntilEndpoint;
                        tsTimeSpanToEndPoint = GetTimespanToEndPoint(m_wnm.AllLInks[sLinkDef], string.Empty);
                        // For a wait step, the time already spent waiting is taken off the graph
                        // span.
                        tsTimeSpanToEndPoint = SubstractElapsedWaitLinkTime(tsTimeSpanToEndPoint, m_wnm.AllLInks[sLinkDef]);

                        if (TimeSpan.Compare(tsMinDurationUntilEndpoint, tsTimeSpanToEndPoint) > 0 || tsMinDurationUntilEndpoint.TotalHours == 0)
                        {
                            tsMinDurationUntilEndpoint = tsTimeSpanToEndPoint;
                        }
                    }
                }
                else
                {
                    // als fileduedate is in de toekomst, dan als geschatte einddatum nemen
                    DateTime dtFileDueDate = DornenoGlobal.ConvertNullToDate(m_wlh.WorkflowInstance.ItemDataRow["DATE2"]);
                    if (dtFileDueDate != DateTime.MinValue && dtFileDueDate > DateTime.Today)
                    {
                        tsMinDurationUntilEndpoint = dtFileDueDate.Date.Subtract(DateTime.Today);
                    }
                }
                

            }
            catch (Exception oException)
            {
                System.Diagnostics.Trace.WriteLine(oException);
            }
            return tsMinDurationUntilEndpoint;
        }

        /// <summary>
        /// Only wait links are adjusted. The first open, not-Afgehandeld history entry for the same
        /// definition supplies the wait start. For example, a 48h span whose wait began 10h ago
        /// gives 38h. The result can go negative once the wait is overdue. Other link types, or a
        /// missing entry, return the span unchanged.
        /// </summary>
        private TimeSpan SubstractElapsedWaitLinkTime(TimeSpan ts, WfLinkNode wfLinkNode)
        {
            if (wfLinkNode.LinkType == LinkType.Wait && m_wlh != null && m_wlh.History != null)
            {
                for (int i = 0; i < m_wlh.History.Length; i++)
                {
                    if (string.Compare(m_wlh.History[i].NodeDefinition.ItemKey, wfLinkNode.ItemKey) == 0 
                        && string.Compare(DornenoGlobal.ConvertNullAndTrim(m_wlh.History[i].ItemDataRow["PROCESSED"]), "N", true) == 0
                        && string.Compare(DornenoGlobal.ConvertNullAndTrim(m_wlh.History[i].ItemDataRow["MARK"]), "Afgehandeld", true) != 0)
                    {
                        DateTime dtWfLinkInstanceStart = DornenoGlobal.ConvertNullToDate(m_wlh.History[i].ItemDataRow["DATE1"]);
                        
                        TimeSpan tsWfLinkInstanceDuration = DateTime.Now.Subtract(dtWfLinkInstanceStart);

                        return ts.Subtract(tsWfLinkInstanceDuration);
                    }
                }
            }
            return ts;
        }

        /// <summary>
        /// determine timespan from now to endpoint workflow
        /// </summary>
        /// <param name="wln"></param>
        /// <param name="sPreviousLinks"></param>
        /// <returns></returns>
        private TimeSpan GetTimespanToEndPoint(WfLinkNode wln, string sPreviousLinks)
        {
            // take the start time as = now;
            DateTime dtEstimatedStartTime = DateTime.Now;

            // The start time matters because workday counting depends on the calendar date each
            // step begins.
            return GetTimespanToEndPoint(wln, sPreviousLinks, dtEstimatedStartTime);
        }

        /// <summary>
        /// sPreviousLinks is a pipe-joined path of keys already visited. Children whose key appears
        /// in it are skipped, which stops the walk from looping on cycles. A node with no unvisited
        /// children returns a zero span.
        /// </summary>
        private TimeSpan GetTimespanToEndPoint(WfLinkNode wln, string sPreviousLinks, DateTime dtEstimatedStartTime)
        {
            TimeSpan tsTimeSpan = new TimeSpan();

            // Too many children stops the whole estimation. This node returns zero, and the flag
            // ends the loops in all callers.
            if (m_iWFLinkChildNodeCountToCalcEstEndDate > 0 && m_iWFLinkChildNodeCountToCalcEstEndDate < wln.ChildConnections.Count)
            {
                m_bStopEstimation = true;
            }
            else
            {

                for (int j = 0; j < wln.ChildConnections.Count && m_bStopEstimation == false; j++)
                {
                    if (sPreviousLinks.IndexOf(wln.ChildConnections[j].ItemKey) < 0)
                    {
                        if (wln.ChildConnections[j].LinkType == LinkType.EndPoint)
                        {
                            // As soon as any unvisited child is an end point, this node's own due
                            // term is returned, and the remaining children are not examined.
                            return ConvertDueTermToWorkdaysDueTerm(wln, dtEstimatedStartTime);
                        }
                        else
                        {
                            // Each child path costs this node's term plus the child's remaining
                            // span. The child is timed from the moment this node's term ends. For
                            // example, a term of 24h with child paths of 48h and 12h gives
                            // min(72h, 36h) = 36h.
                            TimeSpan tsLinkDueTerm = ConvertDueTermToWorkdaysDueTerm(wln, dtEstimatedStartTime);
                            DateTime dtStartTimeOfSubStep = dtEstimatedStartTime.Add(tsLinkDueTerm);
                            TimeSpan tsTimeSpanToEndpoint = GetTimespanToEndPoint(wln.ChildConnections[j], sPreviousLinks + "|" + wln.ItemKey, dtStartTimeOfSubStep);


                            if (tsTimeSpanToEndpoint.TotalHours > 0)
                            {
                                tsLinkDueTerm = tsLinkDueTerm.Add(tsTimeSpanToEndpoint);

                                if (TimeSpan.Compare(tsTimeSpan, tsLinkDueTerm) > 0 || tsTimeSpan.TotalHours == 0)
                                {
                                    tsTimeSpan = tsLinkDueTerm;
                                }
                            }
                            else // if tsTimeSpanToEndpoint == 0
                            {
                                // A child returning zero (a dead end, or a stopped walk) sets the
                                // result to this node's term alone. This replaces any smaller path
                                // found for earlier children.
                                tsTimeSpan = tsLinkDueTerm;
                            }
                        }
                    }
                }
            }

            return tsTimeSpan;
        }

        /// <summary>
        /// With workday counting, the whole days of DueTerm are added as workdays from the start,
        /// then the hours are added. The result is the gap back to the start, so minutes are
        /// dropped. Otherwise DueTerm is used as is. Exceptions are traced and give a zero span.
        /// </summary>
        private TimeSpan ConvertDueTermToWorkdaysDueTerm(WfLinkNode wln, DateTime dtStartTime)
        {
            TimeSpan tsDueTermInWorkdays = new TimeSpan();
            try
            {
                if (wln.CountInWorkDays)
                {
                    DateTime dtDueTermInWorkdays = DornenoGlobal.AddWorkdays(dtStartTime, wln.DueTerm.Days);
                    dtDueTermInWorkdays = dtDueTermInWorkdays.AddHours(wln.DueTerm.Hours);

                    tsDueTermInWorkdays = dtDueTermInWorkdays.Subtract(dtStartTime);
                }
                else
                {
                    tsDueTermInWorkdays = tsDueTermInWorkdays.Add(wln.DueTerm);
                }
            }
            catch (Exception oException)
            {
                System.Diagnostics.Trace.Write(oException);
            }
            return tsDueTermInWorkdays;
        }

        /// <summary>
        /// calculate elapsed percentage
        /// </summary>
        private void CalculateElapsedPercentage()
        {
            // This is only called while the instance is open, so the condition below always holds
            // there. Spans are cut to whole hours before dividing. For example, a due date 100h
            // after the start, viewed 25h after the start, gives 25. The result is not capped, and
            // it stays 0 when the due date is not after the start.
            DornenoDate dateControle = new DornenoDate(m_dtStartDate);

            if ((DateTime.Compare(System.DateTime.MinValue, m_dtEndDate) == 0) || (DateTime.Compare(System.DateTime.MinValue, m_dtDueDate) != 0))
            {
                TimeSpan tsTotalDuration = m_dtDueDate.Subtract(m_dtStartDate);
                int iTotalExpectedDurationTime = (int)tsTotalDuration.TotalHours;

                DateTime dtNow = (DateTime.Compare(System.DateTime.MinValue, m_dtEndDate) == 0) ? DateTime.Now : m_dtDueDate;

                TimeSpan tsElapsedDuration = dtNow.Subtract(m_dtStartDate);
                int iElapsedDurationTime = (int)tsElapsedDuration.TotalHours;

                int iPercentage = 0;
                if (iTotalExpectedDurationTime > 0)
                {
                    iPercentage = (int)(iElapsedDurationTime * 100) / iTotalExpectedDurationTime;
                }

                m_iElapsedTimePercentage = iPercentage;
            }
        }

        /// <summary>
        /// calculate duedate
        /// </summary>
        private void CalculateDueDate()
        {
            App oApp = Common.DornenoApp;
            int iHours = 0;
            int iDays = 0;
            // BOL6 selects workday counting and NUM6 holds the workflow's due term.
            bool bCountInWorkdays = DornenoGlobal.ConvertNullToBool(((Dorneno.GaltaNia.GaltaNia)m_diw).ItemDataRow["BOL6"]);
            int iDueTerm = DornenoGlobal.ConvertNullToInt32(((Dorneno.GaltaNia.GaltaNia)m_diw).ItemDataRow["NUM6"]);
            if (iDueTerm > 0)
            {
                // The quotient is truncated to whole hours and then split into days plus remaining
                // hours, for example 50 hours into 2 days and 2 hours. Any non-zero term shows the
                // estimated row and sets the due date from the start date.
                iHours = (int)(iDueTerm / 0.04);
                iDays = (iHours - iHours % 24) / 24;
                iHours = iHours % 24;
                if (iHours > 0 || iDays > 0)
                {
                    trProgressEstimated.Visible = true;
                    DateTime dtCalculatedDueDate;
                    if (bCountInWorkdays)
                        dtCalculatedDueDate = DornenoGlobal.AddWorkdays(m_dtStartDate, iDays);
                    else
                        dtCalculatedDueDate = m_dtStartDate.AddDays(iDays);
                    m_dtDueDate = dtCalculatedDueDate.AddHours(iHours);
                }
            }

            // Without an instance key, the postponement and case-extension overrides are skipped.
            string sLinkInstanceKeys = string.Empty;
            bool bPostponement = false;
            if (WorkflowInstanceKey.Length > 0)
            {
                string sCacheKey = "POSTPONEDACTIVITYEXISTS_" + WorkflowInstanceKey;
                // Only a positive result is cached, so an instance without postponements queries
                // the database on every load.
                bPostponement = oApp.Cache.InMemoryCache.Contains(sCacheKey);

                if (!bPostponement)
                {
                    for (int i = 0; i < m_wlh.History.Length; i++)
                    {
                        string sLinkInstanceKey = DornenoGlobal.ConvertNullAndTrim(m_wlh.History[i].ItemDataRow["ITEM_KEY"]);
                        // Keys are SQL-encoded and joined into the IN list, so the query counts
                        // postponements on any of this instance's link instances.
                        DornenoGlobal.AddFieldToFieldList(ref sLinkInstanceKeys, oApp.DataConn.SqlEncode(sLinkInstanceKey));
                    }

                    string sSql = "SELECT COUNT(WFLINKINSTANCE_KEY) FROM POSTPONEMENT WHERE WFLINKINSTANCE_KEY IN (" + sLinkInstanceKeys + ")";
                    if (oApp.DataConn.SqlFirstNum(sSql) > 0)
                    {
                        bPostponement = true;
                        oApp.Cache.InMemoryCache.Add(sCacheKey, bPostponement);
                    }
                    else
                    {
                        bPostponement = false;
                    }
                }

                bool bCaseExtendable = false;
                IGaltaNiaWFInstance idiWfInstance = (IGaltaNiaWFInstance)Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(WorkflowInstanceKey, oApp, null);
                // A case counts as extendable only when its case type is extensible and its item
                // row has a BOL5 column that is true. As with postponements, only true is cached.
                if (idiWfInstance != null && idiWfInstance.MainItem != null && idiWfInstance.MainItem is IGaltaNiaFolder)
                {
                    sCacheKey = "EXTENDEDCASE_" + idiWfInstance.MainItem.ItemKey;
                    bCaseExtendable = oApp.Cache.InMemoryCache.Contains(sCacheKey);
                    if (!bCaseExtendable)
                    {
                        IGaltaNiaFolder dif = idiWfInstance.MainItem as IGaltaNiaFolder;
                        bCaseExtendable = dif.CaseType != null && dif.CaseType.Extensible && dif.ItemDataRow.Table.Columns.Contains("BOL5") && DornenoGlobal.ConvertNullToBool(dif.ItemDataRow["BOL5"]);
                        if (bCaseExtendable)
                            oApp.Cache.InMemoryCache.Add(sCacheKey, bCaseExtendable);
                    }
                }

                // A postponement or an extendable case replaces the calculated due date with the
                // instance's stored DATE2, unless that value is empty.
                if (bPostponement || bCaseExtendable)
                {
                    DateTime dtDueDate = oApp.DataConn.SqlFirstDate("SELECT DATE2 FROM ITEM WHERE ITEM_KEY = " + oApp.DataConn.SqlEncode(WorkflowInstanceKey) + " AND ITEMTYPE_KEY = 'WORKFLOWINSTANCE'");
                    if (dtDueDate != DateTime.MinValue)
                        m_dtDueDate = dtDueDate;
                }
            }
        }

        /// <summary>
        /// calculate percentage
        /// </summary>
        private void CalculateCompletedPercentage()
        {
            // While open, the completed share is the time since start divided by the estimated
            // total, rounded and capped at 100. For example, a start 10 days ago and an estimate
            // 10 days from now give 50. A zero estimated span gives 0, and a finished instance
            // always gives 100.
            TimeSpan tsElapsedTime = System.DateTime.Now.Subtract(m_dtStartDate);

            int iPercentage = 0;
            if (DateTime.Compare(m_dtEndDate, DateTime.MinValue) == 0) // workflowinstance not finished
            {
                TimeSpan tsEstimatedDuration = m_dtEstimationDate.Subtract(m_dtStartDate);
                if (tsEstimatedDuration.TotalHours == 0)
                {
                    iPercentage = 0;
                }
                else
                {
                    iPercentage = Convert.ToInt32((tsElapsedTime.TotalHours * 100) / tsEstimatedDuration.TotalHours);
                    if (iPercentage > 100)
                        iPercentage = 100;
                }
            }
            else
            {
                iPercentage = 100;
            }
            m_iCompletedPercentage = iPercentage;
        }

        private void ShowCompletedPercentage()
        {
            string sCompletedProgressBarClass = string.Empty;

            trProgressActual.Visible = true;
            lblPercentageCompleted.Text = Common.DornenoApp.LoadString("PERCENTAGECOMPLETED");

            // Behind schedule means more of the due term has elapsed than work is done. Without a
            // positive elapsed value, the neutral class is used.
            if (m_iElapsedTimePercentage > 0)
            {
                if (m_iElapsedTimePercentage > m_iCompletedPercentage)
                {
                    sCompletedProgressBarClass = "workflowlinkcompletedbehindschedule";
                }
                else
                {
                    sCompletedProgressBarClass = "workflowlinkcompletedbeforeschedule";
                }
            }

            if (sCompletedProgressBarClass.Length == 0)
            {
                sCompletedProgressBarClass = "workflowlinkcompleted";
            }

            tdCompletedPercentageActual.Attributes.Add("class", sCompletedProgressBarClass);

            SetPercentage(m_iCompletedPercentage, this.lblPercentageActual, this.tdCompletedPercentageActual, this.tdPendingPercentageActual);
        }

        private void ShowElapsedPercentage()
        {
            // Called only when a due date exists, so the elapsed bar always has a due term to
            // measure against.
            trProgressEstimated.Visible = true;
            lblElapsedTime.Text = Common.DornenoApp.LoadString("ELAPSEDTIME");
            SetPercentage(m_iElapsedTimePercentage, this.lblPercentageEstimated, this.tdCompletedPercentageEstimated, this.tdPendingPercentageEstimated);
        }

        /// <summary>
        /// The longer span of start-to-due and start-to-end fills 100%, and the other is drawn as
        /// its share. For example, a due term of 100h and an actual duration of 80h give a due bar
        /// of 100 and an end bar of 80, before schedule. Ending exactly on the due date takes the
        /// behind-schedule branch. Only the actual row gets the class.
        /// </summary>
        private void ShowCompletedAndDueTermLines()
        {
            trProgressActual.Visible = true;
            trProgressEstimated.Visible = true;
            lblPercentageCompleted.Text = Common.DornenoApp.LoadString("WFELAPSEDTIME");
            lblElapsedTime.Text = Common.DornenoApp.LoadString("WFDUETERM");
            TimeSpan tsWorkflowDueDateLength = m_dtDueDate.Subtract(m_dtStartDate);
            TimeSpan tsWorkflowElapsedTimeLength = m_dtEndDate.Subtract(m_dtStartDate);
            string sPercentageClass = string.Empty;
            if (DateTime.Compare(m_dtDueDate, m_dtEndDate) > 0)
            {
                sPercentageClass = "workflowlinkcompletedbeforeschedule";
                this.SetTerm(100, this.lblPercentageEstimated, new DornenoDate(m_dtDueDate).ToString(Common.DornenoApp.User.Language), this.tdCompletedPercentageEstimated, this.tdPendingPercentageEstimated);
                int iPercentageEndDate = (int)((tsWorkflowElapsedTimeLength.TotalHours * 100) / tsWorkflowDueDateLength.TotalHours);
                this.SetTerm(iPercentageEndDate, this.lblPercentageActual, new DornenoDate(m_dtEndDate).ToString(Common.DornenoApp.User.Language), this.tdCompletedPercentageActual, this.tdPendingPercentageActual);
            }
            else
            {
                sPercentageClass = "workflowlinkcompletedbehindschedule";
                this.SetTerm(100, this.lblPercentageActual, new DornenoDate(m_dtEndDate).ToString(Common.DornenoApp.User.Language), this.tdCompletedPercentageActual, this.tdPendingPercentageActual);
                int iPercentageEndDate = (int)((tsWorkflowDueDateLength.TotalHours * 100) / tsWorkflowElapsedTimeLength.TotalHours);
                this.SetTerm(iPercentageEndDate, this.lblPercentageEstimated, new DornenoDate(m_dtDueDate).ToString(Common.DornenoApp.User.Language), this.tdCompletedPercentageEstimated, this.tdPendingPercentageEstimated);
            }

            this.tdCompletedPercentageActual.Attributes.Add("class", sPercentageClass);
        }

        /// <summary>
        /// Bar widths are capped at 100, while the label keeps the raw value. For example, 130
        /// gives widths of 100% and 0% and the label [130%].
        /// </summary>
        private void SetPercentage(int iCompleted, Label lbl, HtmlTableCell tdCompleted, HtmlTableCell tdPending)
        {
            int iPercentage = iCompleted >= 100 ? 100 : iCompleted;
            tdCompleted.Width = iPercentage.ToString() + "%";
            int iRest = 100 - iPercentage;
            tdPending.Width = iRest.ToString() + "%";
            lbl.Text = DornenoGlobal.HtmlEncode("[" + iCompleted.ToString() + "%]");
        }

        /// <summary>
        /// Same width rule as SetPercentage, but the label shows the supplied date text instead of
        /// a percentage.
        /// </summary>
        private void SetTerm(int iPercentage, Label lbl, string sLabelText, HtmlTableCell tdCompleted, HtmlTableCell tdPending)
        {
            int iWidth = iPercentage >= 100 ? 100 : iPercentage;
            tdCompleted.Width = iWidth.ToString() + "%";
            int iRest = 100 - iWidth;
            tdPending.Width = iRest.ToString() + "%";
            lbl.Text = DornenoGlobal.HtmlEncode("[" + sLabelText + "]");
        }
        /// <summary>
        /// set the linkhistoryobject for the usercontrol
        /// </summary>
        /// <param name="wlh">the linkhistoryobject that needs to be set immediately</param>
        public void SetWorfklowContext(WfLinkHistory wlh, WfLinkNodeManager wnm)
        {
            // Must be called before Page_Load. Without a workflow key, m_diw stays null and the
            // control renders nothing.
            m_wlh = wlh;
            m_wnm = wnm;

            if (m_wlh != null && m_wlh.WorkflowKey != null)
                m_diw = new GaltaNiaWorkFlow(m_wlh.WorkflowKey, Common.DornenoApp);
        }

        /// <summary>
        /// workflow name
        /// </summary>
        /// <returns></returns>
        public string WorkflowName
        {
            get
            {
                // Empty when no workflow object or name exists. An unlinked instance gets a
                // localized marker appended.
                string sReturn = string.Empty;
                if (m_diw != null && m_diw.WorkflowName != null)
                {
                    sReturn = m_diw.WorkflowName;
                    if (m_wlh != null && m_wlh.IsUnlinked)
                        sReturn += " (" + Common.DornenoApp.LoadString("WFUNLINKED") + ")";
                }
                return sReturn;
            }
        }


        /// <summary>
        /// workflowinstancekey
        /// </summary>
        public string WorkflowInstanceKey
        {
            // Stays empty unless set. Empty means only the workflow name is shown as the title,
            // and the postponement and case-extension due-date overrides are skipped.
            get { return m_sWorkflowInstanceKey; }
            set { m_sWorkflowInstanceKey = value; }
        }
    }
}
