/*
 * Runs a bulk "handle activities" action over the items selected in a report. For each selected
 * key it resolves the item and checks edit rights, then collects the workflow link rows that
 * belong to the item. Each still-open link is marked handled and updated through the
 * modified-fields XML. ExecuteAction reads the four parameters and then drives the per-key loop,
 * starting from the stored next index. The per-item overloads feed the inherited counters
 * (Succeeded, FailedRights, FailedValidation) and a local count of decisions that need a manual
 * choice. BulkActionResult reads those counters afterwards to build the summary text.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Xml;

namespace Dorneno.EvdaBex
{
    public class OPritaNorHandleActivities : OPritaNor, IPritaNor
    {
        /// <summary>
        /// Action name from parameter 1. It selects the status resource key. When it equals
        /// HANDLEOWNACTIVITIES, ignoring case, handling is limited to the current user's
        /// activities.
        /// </summary>
        string m_sBulkAction = string.Empty;
        /// <summary>
        /// XML from parameter 3 that is applied to each handled link. When it is empty, rows get
        /// their MARK changed in memory, but no update call runs and no counter changes.
        /// </summary>
        string m_sModifiedFieldsXml = string.Empty;
        /// <summary>
        /// Number of Choice-type decision links held back because they need a manual decision.
        /// BulkActionResult reports this count on its own line.
        /// </summary>
        int m_iManualDecisionCount = 0;

        private const string ERROR_CODE = "ERROR";

        public OPritaNorHandleActivities()
        { }

        /// <summary>
        /// Any exception ends the run with Status set to ERROR. In every case a final 100% progress
        /// report is sent with the current Status.
        /// </summary>
        public override void ExecuteAction()
        {
            try
            {
                if (GetParameters())
                {
                    // The status text is the resource BULK_ACTION_ plus the action name, e.g.
                    // BULK_ACTION_HANDLEOWNACTIVITIES.
                    Status = Application.LoadString("BULK_ACTION_" + m_sBulkAction);

                    // The 0% report is sent only when the run starts at the first key. A run
                    // starting at a later index skips it.
                    if (this.BulkProgressData.NextKeyIndex == 0)
                        SetProgressChanged(0, Status);

                    if (Report.FromKey(ReportKey))
                    {
                        // Keys of the selected report rows, taken from parameter 2.
                        string[] sItemKeys = GetSelectedItemKeysAndUpdateParameter(2);

                        if (sItemKeys.Length > 0)
                        {
                            string sItemType = Report.Query.ItemType;

                            float fPercentage = 1;

                            this.BulkProgressData.TotalKeys = sItemKeys.Length;

                            // The loop starts at the stored next index, so earlier keys are
                            // skipped. It stops early once ShouldAbort becomes true.
                            for (int i = this.BulkProgressData.NextKeyIndex; i < sItemKeys.Length && !this.ShouldAbort; )
                            {
                                string sItemKey = sItemKeys[i];

                                try
                                {
                                    // The percentage counts the current key as done. With 4 keys,
                                    // index 0 gives 25 and index 3 gives 100.
                                    fPercentage = (((float)(i + 1) / (float)sItemKeys.Length) * 100);

                                    SetProgressChanged(Convert.ToInt32(fPercentage), Status);
                                }
                                catch (Exception ex)
                                { Trace.WriteLine(ex); }

                                BulkItemHandle(sItemKey, sItemType);

                                // i is advanced before UpdateBulkProgress, so the value passed is
                                // the index of the next key to handle.
                                ++i;

                                UpdateBulkProgress(i);
                            }
                        }

                        // Completed is set even when no keys were selected.
                        Status = "Completed";
                    }
                }
            }
            catch (Exception e)
            {
                Status = ERROR_CODE;
                System.Diagnostics.Trace.WriteLine(e);
            }
            SetProgressChanged(100, Status);
        }

        /// <summary>
        /// Resolves one selected key to an item and dispatches it. An empty key is skipped without
        /// counting. A missing item counts as FailedValidation, and an item without edit rights
        /// counts as FailedRights. Exceptions are only traced, so one bad key does not stop the
        /// loop.
        /// </summary>
        private void BulkItemHandle(string sItemKey, string sItemType)
        {
            if (sItemKey.Length > 0)
            {
                try
                {
                    // A workflow instance key is replaced by the item the instance belongs to, and
                    // that item's type is looked up again. This comparison is case-sensitive.
                    if (string.Compare(sItemType, "WORKFLOWINSTANCE", false) == 0)
                    {
                        sItemKey = Application.WorkFlow.GetItemFromWorkFlowInstance(sItemKey);
                        sItemType = Application.Item.GetItemType(sItemKey);
                    }
                    GaltaNia.IGaltaNia di = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, Application, sItemType);

                    if (di != null && di.Exists)
                    {
                        if (di.Rights.MayEdit)
                        {
                            // HANDLEOWNACTIVITIES passes the user name, which later limits
                            // handling to links whose TEXT3 matches the user's full name. Any
                            // other action handles all open links.
                            if (string.Compare(m_sBulkAction, "HANDLEOWNACTIVITIES", true) == 0)
                                BulkItemHandle(di, Application.User.UserName);
                            else
                                BulkItemHandle(di);
                        }
                        else
                            ++FailedRights;
                    }
                    else
                    {
                        ++FailedValidation;
                    }
                }
                catch (Exception e)
                { Trace.WriteLine(e); }
            }
        }

        private void BulkItemHandle(GaltaNia.IGaltaNia di)
        {
            BulkItemHandle(di, string.Empty);
        }

        /// <summary>
        /// Gathers the workflow link rows for the item and handles each open one. An empty user
        /// name means no per-user filter is applied.
        /// </summary>
        private void BulkItemHandle(GaltaNia.IGaltaNia di, string sUserName)
        {
            try
            {
                string sUserFullName = string.Empty;
                // When global variable TERMWORKFLOW is 1, TEXT5 is filled on active links, and the
                // whole workflow instance is terminated after a successful handle.
                bool bTerminateEntireWorkflowWhenOneActivityIsHandled = Application.Config.GetGlobalVar("TERMWORKFLOW", "0") == "1";
                DataTable dt = null;

                // Only the full name is used later, compared ignoring case against each link's
                // TEXT3 field.
                if (sUserName.Length > 0)
                    sUserFullName = Application.User.FullName;

                // For an ordinary item, the links come from its workflow instance, ordered by
                // SEQUENCE. A link instance instead supplies the table its own row belongs to, and
                // every row of that table is visited.
                if (string.Compare("WORKFLOWLINKINSTANCE", di.ItemType, true) != 0)
                {
                    // With workflow disabled, dt stays null for a non-link item, so nothing is
                    // handled and no counter changes.
                    if (Application.Config.UseWorkflow)
                    {
                        di = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(Application.WorkFlow.GetWorkflowFromItem(di.ItemKey), Application, "WORKFLOWINSTANCE");
                        di.OrderBy = "SEQUENCE";
                        di.SetItemFromParent("WORKFLOWLINKINSTANCE");

                        // Only the first table of the loaded data set is used, and only when it
                        // has rows.
                        if (di.ItemDataSet != null && di.ItemDataSet.Tables.Count > 0 && di.ItemDataSet.Tables[0].Rows.Count > 0)
                            dt = di.ItemDataSet.Tables[0];
                    }
                }
                else
                {
                    dt = di.ItemDataRow.Table;
                }

                if (dt != null && dt.Rows.Count > 0)
                {
                    // The flag is reset at the start of each link's XML step, so a Choice decision
                    // on one link does not carry over to the next.
                    bool bNeedsManualDecision = false;
                    GaltaNia.IGaltaNiaDecisionLinkInstance diDecision = null;

                    foreach (DataRow dr in dt.Rows)
                    {
                        if (Application.Config.UseWorkflow)
                        {
                            // Each row's ITEM_KEY is reloaded as a link instance. Rows that do not
                            // load as one are skipped without counting.
                            GaltaNia.IGaltaNiaWFLinkInstance diWFLink = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(dr["ITEM_KEY"].ConvertNullAndTrim(), Application, "WORKFLOWLINKINSTANCE") as GaltaNia.IGaltaNiaWFLinkInstance;

                            if (diWFLink != null && diWFLink.Exists)
                            {
                                if (sUserName.Length == 0 || string.Compare(diWFLink.ItemDataRow["TEXT3"].ConvertNullAndTrim(), sUserFullName, true) == 0)
                                {
                                    // A link is open only when its translated MARK is not
                                    // Afgehandeld, DATE2 is empty, and NUM1 is neither Waiting nor
                                    // Suspended. Links that are not open are left untouched and
                                    // not counted.
                                    if (string.Compare(Application.WorkFlow.TranslateStatus(diWFLink.ItemDataRow["MARK"].ConvertNullAndTrim()), "Afgehandeld", true) != 0
                                    && diWFLink.ItemDataRow["DATE2"].ConvertNullAndTrim().Length == 0
                                    && diWFLink.ItemDataRow["NUM1"].ConvertNullToInt32() != (int)Dorneno.DornenoApp.WorkFlow.LinkStatus.Waiting
                                    && diWFLink.ItemDataRow["NUM1"].ConvertNullToInt32() != (int)Dorneno.DornenoApp.WorkFlow.LinkStatus.Suspended)
                                    {
                                        // MARK is set before the checks below. It therefore
                                        // changes in the row even when the link is later counted
                                        // as a rights failure or a manual decision.
                                        diWFLink.ItemDataRow["MARK"] = "Afgehandeld";

                                        // TEXT5 is filled only on active links whose TEXT5 is
                                        // still empty, so an existing value is kept.
                                        if (bTerminateEntireWorkflowWhenOneActivityIsHandled && diWFLink.ItemDataRow["NUM1"].ConvertNullToInt32() == (int)Dorneno.DornenoApp.WorkFlow.LinkStatus.Active && diWFLink.ItemDataRow["TEXT5"].ConvertNullAndTrim().Length == 0)
                                        {
                                            diWFLink.ItemDataRow["TEXT5"] = Application.LoadString("BULK_ACTION_BULKHANDLED_TEXT");
                                        }
                                        
                                        if (m_sModifiedFieldsXml.Length > 0)
                                        {
                                            // The XML is parsed again for every handled link.
                                            // Malformed XML throws into the outer handler, which
                                            // skips all remaining rows of this item.
                                            XmlDocument xd = new XmlDocument();
                                            xd.LoadXml(m_sModifiedFieldsXml);
                                            int iPerformed = -1;

                                            bNeedsManualDecision = false;

                                            // Choice decisions are held back for a manual
                                            // decision. Checklist decisions get TEXT5 set to the
                                            // REJECTED outcome, translated into the user's
                                            // language.
                                            if (diWFLink.LinkInstanceType == Dorneno.DornenoApp.WorkFlow.LinkType.Decision)
                                            {
                                                diDecision = (GaltaNia.IGaltaNiaDecisionLinkInstance)diWFLink;

                                                if (diDecision != null)
                                                {
                                                    if (diDecision.DecisionType == GaltaNia.LinkDecisionType.Choice)
                                                        bNeedsManualDecision = true;
                                                    else if (diDecision.DecisionType == GaltaNia.LinkDecisionType.Checklist)
                                                        diWFLink.ItemDataRow["TEXT5"] = Application.WorkFlow.TranslateChekclistOutcome("REJECTED", Application.User.Language);
                                                }
                                            }

                                            // Links in partner case type workflows also need
                                            // CanHandleActivity for the current user. Failing that
                                            // check counts as FailedRights before any update runs.
                                            if (diWFLink.WorkflowLink != null && diWFLink.WorkflowLink.Workflow.IsPartnerCasetypeWorkflow && !diWFLink.CanHandleActivity(Application.User, true))
                                            {
                                                ++FailedRights;
                                            }
                                            else if (bNeedsManualDecision)
                                            {
                                                ++m_iManualDecisionCount;
                                            }
                                            else if (diWFLink.UpdateByBulkActionXml(xd, out iPerformed, true))
                                            {
                                                // The update call applies the XML. A true result
                                                // counts as Succeeded and a false one as
                                                // FailedValidation.
                                                ++Succeeded;

                                                // Termination happens only for the general action,
                                                // never for HANDLEOWNACTIVITIES, because that path
                                                // always passes a non-empty user name.
                                                if (bTerminateEntireWorkflowWhenOneActivityIsHandled && sUserName.Length == 0)
                                                {
                                                    Application.WorkFlow.TerminateWorkflowInstance(diWFLink.WorkflowInstanceKey);
                                                }
                                            }
                                            else
                                            {
                                                ++FailedValidation;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            { Trace.WriteLine(e); }
        }

        /// <summary>
        /// Reads the report key, action name, selected keys and modified-fields XML from parameters
        /// 0 to 3. It returns false when fewer than four are given or reading throws; ExecuteAction
        /// then only reports 100%.
        /// </summary>
        private bool GetParameters()
        {
            bool bResult = false;

            try
            {
                if (null != Parameters && Parameters.Length >= 4)
                {
                    ReportKey = Parameters[0].ConvertNullAndTrim();
                    m_sBulkAction = Parameters[1].ConvertNullAndTrim();

                    SelectedItemKeys = GetPipeSeparatedItemKeysFromXml(2);

                    m_sModifiedFieldsXml = Parameters[3].ConvertNullAndTrim();
                    bResult = true;
                }
            }
            catch (Exception e)
            { Trace.WriteLine(e); }
            finally
            { System.GC.Collect(); }
            
            return bResult;
        }

        #region properties

        /// <summary>
        /// Starts from the shared HANDLEOWNACTIVITIES summary. When decisions were held back, a
        /// further line is appended after a %LF% marker.
        /// </summary>
        public override string BulkActionResult
        {
            get
            {
                string sResult = string.Empty;

                try
                {
                    sResult = GetCommonBulkResult("HANDLEOWNACTIVITIES", null);

                    if (m_iManualDecisionCount > 0)
                    {
                        string sManualDecDescr = Application.LoadString("BULK_ACTION_HANDLEOWNACTIVITIES_STATUS_FAIL");
                        // The plural name of workflow link instances, lowercased and with &
                        // removed, fills %2.
                        string sItemTypeDescr = Application.GetDornenoStringFromTable("ITEMTYPE", "WORKFLOWLINKINSTANCE", "PLURAL").ToLower();
                        sItemTypeDescr = sItemTypeDescr.Replace("&", "");
                        sManualDecDescr = sManualDecDescr.Replace("%2", sItemTypeDescr);

                        sResult = sResult + "%LF% " + sManualDecDescr;
                        // %1 and %3 are replaced across the whole result, including the shared
                        // summary. For example, with 3 held-back decisions, every %1 becomes 3.
                        sResult = sResult.Replace("%1", m_iManualDecisionCount.ConvertNumToStr());
                        sResult = sResult.Replace("%3", Application.LoadString("BULK_ACTION_MANUALDECISION_FOUND"));
                    }
                }
                catch (Exception e)
                { Trace.WriteLine(e); }

                return sResult;
            }
        }

        #endregion
    }
}
