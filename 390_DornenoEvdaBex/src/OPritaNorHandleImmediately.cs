/*
 * Completes the selected workflow link instances in one step, using a result and remarks that
 * arrive as XML. GetParameters fills the public fields from four parameters. ExecuteAction checks
 * that the report lists link instances and that workflow is enabled, then walks the keys from the
 * stored next index and completes each one through CompleteProcess. Outcomes feed the inherited
 * counters and the Results tally per WFCompleteResult value, and BulkActionResult turns those into
 * summary lines.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Xml;

namespace Dorneno.EvdaBex
{
    public class OPritaNorHandleImmediately : OPritaNor, IPritaNor
    {
        string m_sBulkAction = string.Empty;
        /// <summary>
        /// These three fields are set from same-named child elements of the parameter-3 XML, with
        /// RemoveScript applied. Elements that are absent leave the current values unchanged.
        /// </summary>
        public string WorkflowItemKey = string.Empty;
        public string SelectedResult = string.Empty;
        public string Remarks = string.Empty;
        /// <summary>
        /// Count of each CompleteProcess outcome. This includes outcomes other than Failed and
        /// Succeeded, which no inherited counter records.
        /// </summary>
        public Dictionary<Dorneno.DornenoApp.WFCompleteResult, int> Results = new Dictionary<Dorneno.DornenoApp.WFCompleteResult, int>();

        private const string ERROR_CODE = "ERROR";
        
        public OPritaNorHandleImmediately()
        { }

        public override void ExecuteAction()
        {
            try
            {
                if (GetParameters())
                {
                    Status = Application.LoadString("BULK_ACTION_" + m_sBulkAction);

                    // 0% is reported only when the run starts at the first key.
                    if (this.BulkProgressData.NextKeyIndex == 0)
                        SetProgressChanged(0, Status);

                    if (Report.FromKey(ReportKey))
                    {
                        string[] sItemKeys = GetSelectedItemKeysAndUpdateParameter(2);

                        if (sItemKeys.Length > 0)
                        {
                            string sItemType = Report.Query.ItemType;

                            // This is an ordinal, case-sensitive check: only reports on
                            // WORKFLOWLINKINSTANCE qualify, and workflow must also be enabled.
                            if (string.Compare(sItemType, "WORKFLOWLINKINSTANCE", false) == 0
                                && Application.Config.UseWorkflow)
                            {
                                float fPercentage = 1;

                                this.BulkProgressData.TotalKeys = sItemKeys.Length;

                                // Resumes at the stored next index and stops once ShouldAbort is
                                // set. With 5 keys, index 1 reports 40%.
                                for (int i = this.BulkProgressData.NextKeyIndex; i < sItemKeys.Length && !this.ShouldAbort; )
                                {
                                    string sItemKey = sItemKeys[i];

                                    try
                                    {
                                        fPercentage = (((float)(i + 1) / (float)sItemKeys.Length) * 100);

                                        SetProgressChanged(Convert.ToInt32(fPercentage), Status);
                                    }
                                    catch (Exception ex)
                                    { System.Diagnostics.Trace.WriteLine(ex); }

                                    BulkItemHandleImmediately(sItemKey);

                                    ++i;

                                    // Called with the index after the key just handled.
                                    UpdateBulkProgress(i);
                                }
                            }
                            else
                            {
                                Trace.WriteLine(string.Format("Wrong report item type ({0}) or workflow not enabled (UseWorkflow={1})",
                                    sItemType,
                                    Application.Config.UseWorkflow), ERROR_CODE);

                                // Every selected key counts as a validation failure and nothing is
                                // completed, yet the run still ends with Status Completed.
                                FailedValidation = sItemKeys.Length;
                            }
                        }
                        Status = "Completed";
                    }
                }
            }
            catch (Exception e)
            {
                Status = ERROR_CODE;
                Trace.WriteLine(e);
            }
            SetProgressChanged(100, Status);
        }

        /// <summary>
        /// Loads the key as a link instance. Empty keys are skipped. Keys that do not load as a
        /// link instance count as FailedValidation, and links the user may not edit count as
        /// FailedRights.
        /// </summary>
        private void BulkItemHandleImmediately(string sItemKey)
        {
            if (sItemKey.Length > 0)
            {
                try
                {
                    GaltaNia.IGaltaNiaWFLinkInstance di = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, Application, "WORKFLOWLINKINSTANCE") as GaltaNia.IGaltaNiaWFLinkInstance;

                    if (di != null && di.Exists)
                    {
                        if (di.Rights.MayEdit)
                            BulkItemHandleImmediately(di);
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

        private void BulkItemHandleImmediately(GaltaNia.IGaltaNiaWFLinkInstance di)
        {
            try
            {
                // Completes the link in Process mode, using the remarks and selected result read
                // from the parameters.
                Dorneno.DornenoApp.WFCompleteResult result = Application.WorkFlow.CompleteProcess(di, Remarks, Dorneno.DornenoApp.WFCompleteMode.Process, SelectedResult);

                // Only Failed and Succeeded change the inherited counters. Every result, whatever
                // its value, is also tallied in Results.
                if (result == Dorneno.DornenoApp.WFCompleteResult.Failed)
                {
                    ++Failed;
                }
                else if (result == Dorneno.DornenoApp.WFCompleteResult.Succeeded)
                {
                    ++Succeeded;
                }

                int iCount;

                // The first occurrence of a result adds it with a count of 1; later occurrences
                // increment it.
                if (Results.TryGetValue(result, out iCount))
                {
                    Results[result] = iCount + 1;
                }
                else
                {
                    Results.Add(result, 1);
                }
            }
            catch (Exception e)
            { Trace.WriteLine(e); }
        }

        /// <summary>
        /// Keeps SelectedItemKeys when it is already set. Returns true only when parameter 3 is
        /// parsed into an XML document with a root element.
        /// </summary>
        public bool GetParameters()
        {
            try
            {
                if (null != Parameters && Parameters.Length >= 4)
                {
                    ReportKey = Parameters[0].ConvertNullAndTrim();
                    m_sBulkAction = Parameters[1].ConvertNullAndTrim();

                    if (string.IsNullOrEmpty(SelectedItemKeys))
                        SelectedItemKeys = GetPipeSeparatedItemKeysFromXml(2);

                    string sModifiedFieldsXml = Parameters[3].ConvertNullAndTrim();

                    // Parameter 3 must start with < and end with >. Anything else makes the method
                    // return false, and ExecuteAction then only reports 100%.
                    if (sModifiedFieldsXml.StartsWith("<") && sModifiedFieldsXml.EndsWith(">"))
                    {
                        XmlDocument mfxd = sModifiedFieldsXml.CreateXmlDocument(true, true);

                        if (null != mfxd && null != mfxd.DocumentElement.ChildNodes)
                        {
                            foreach (XmlNode node in mfxd.DocumentElement.ChildNodes)
                            {
                                if (node.NodeType == XmlNodeType.Element)
                                {
                                    // Only element children are read, and unknown element names
                                    // are ignored.
                                    string sValue = node.InnerText.RemoveScript();

                                    switch (node.LocalName)
                                    {
                                        case "SelectedResult":
                                            SelectedResult = sValue;
                                            break;
                                        case "Remarks":
                                            Remarks = sValue;
                                            break;
                                        case "WorkflowItemKey":
                                            WorkflowItemKey = sValue;
                                            break;
                                    }
                                }
                            }

                            return true;
                        }
                    }
                }
            }
            catch (Exception e)
            { Trace.WriteLine(e); }
            finally
            { System.GC.Collect(); }

            return false;
        }

        #region properties

        /// <summary>
        /// Builds on the shared HANDLEIMMEDIATELY summary and appends one %LF% line per failing
        /// result kind. Lines follow the enum's declaration order, not the order in which results
        /// occurred.
        /// </summary>
        public override string BulkActionResult
        {
            get
            {
                string sResult = string.Empty;

                try
                {
                    StringBuilder sbResult = new StringBuilder(GetCommonBulkResult("HANDLEIMMEDIATELY", "ACTIVITY", null));

                    if (Results.Count > 0)
                    {
                        foreach (Dorneno.DornenoApp.WFCompleteResult value in Enum.GetValues(typeof(Dorneno.DornenoApp.WFCompleteResult)))
                        {
                            if (value == Dorneno.DornenoApp.WFCompleteResult.Failed)
                            {
                                int iCount;

                                if (Results.TryGetValue(value, out iCount)
                                    && iCount > 0)
                                {
                                    // The Failed count holds only failures returned by
                                    // CompleteProcess, so the Failed line appears only when that
                                    // count is above zero.

                                    if (iCount > 0)
                                    {
                                        sbResult.Append("%LF% ");
                                        // %1 gets the count and %2 the activity type description
                                        // for that count. The %3 placeholder is removed along with
                                        // its leading space.
                                        sbResult.Append(Application.LoadString("BULK_ACTION_HANDLEIMMEDIATELY_STATUS_FAIL").Replace("%1", iCount.ToString()).Replace("%2", ItemTypeDescription("ACTIVITY", iCount)).Replace(" %3", string.Empty));
                                    }
                                }
                            }
                            else if (value == Dorneno.DornenoApp.WFCompleteResult.FailedRights
                                || value == Dorneno.DornenoApp.WFCompleteResult.FailedValidation)
                            {
                                int iCount;

                                if (Results.TryGetValue(value, out iCount)
                                    && iCount > 0)
                                {
                                    sbResult.Append("%LF% ");
                                    // The resource key comes from the enum name, e.g. FailedRights
                                    // gives FAILEDRIGHTS_STATUS, and the count is formatted into
                                    // it as {0}.
                                    sbResult.Append(string.Format(Application.LoadString(value.ToString().ToUpper() + "_STATUS"), iCount));
                                }
                            }
                        }
                    }

                    sResult = sbResult.ToString();
                }
                catch (Exception e)
                { Trace.WriteLine(e); }

                return sResult;
            }
        }
        #endregion
    }
}
