/*
 * Builds the same per-team breakdown as the processed-case summary, but for cases not yet
 * processed, measuring each one against today's date instead of a processed date. CollectData
 * reads the first table of the department data set. For each open case it adds one to a Service,
 * Legal or Overdue counter and, through getProcessTime, one to a band for the share of its target
 * period used so far. RenderOutput runs after CollectData, building a sorted DataTable for the
 * report table and writing the grand totals into named text boxes.
 */
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using Dorneno.EvdaBex;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using System;

namespace Dorneno.ManagementReports.ReportParts.Department
{
    class OpenCases:ReportPart
    {
        /// <summary>
        /// Band counters keyed by team and filled by getProcessTime; they share their keys with the
        /// three outcome dictionaries below.
        /// </summary>
        private Dictionary<string, int> m_iAbove100 = new Dictionary<string, int>();
        private Dictionary<string, int> m_iBetween75100 = new Dictionary<string, int>();
        private Dictionary<string, int> m_iBetween075 = new Dictionary<string, int>();


        /// <summary>
        /// Every open case increments exactly one of these three, so their sum for a team is that
        /// team's open case count.
        /// </summary>
        private Dictionary<string, int> m_dlistService = new Dictionary<string, int>();
        private Dictionary<string, int> m_dlistLegal = new Dictionary<string, int>();
        private Dictionary<string, int> m_dlistOverdue = new Dictionary<string, int>();

        public OpenCases(ReportBase rbReport)
            : base(rbReport)
        {
        }

        public override bool CollectData()
        {
            try
            {
                // Only the first table is read; a missing or empty table leaves every counter
                // empty and returns false.
                if (Report.DataCollector.DepartmentData.Tables.Count > 0 && Report.DataCollector.DepartmentData.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < Report.DataCollector.DepartmentData.Tables[0].Rows.Count; ++i)
                    {
                        DataRow row = Report.DataCollector.DepartmentData.Tables[0].Rows[i];
                        Boolean processed = DornenoGlobal.ConvertNullToBool(row["PROCESSED"]);

                        string department = Common.GetTeamFromDepartmentPath(DornenoGlobal.ConvertNullAndTrim(row["DEPARTMENT"]));

                        //only open cases
                        if (!processed)
                        {
                            // All six dictionaries get the key together, so RenderOutput can index
                            // each of them with keys taken from m_dlistService.
                            if (!m_dlistService.ContainsKey(department))
                            {
                                m_dlistService.Add(department, 0);
                                m_dlistLegal.Add(department, 0);
                                m_dlistOverdue.Add(department, 0);

                                m_iBetween075.Add(department, 0);
                                m_iBetween75100.Add(department, 0);
                                m_iAbove100.Add(department, 0);
                            }

                            DateTime startDate = DornenoGlobal.ConvertNullToDate(row["DOCUMENT_DATE"]);
                            // Today has no time part, so a target later on the current day still
                            // counts as not passed; the value is read again for each row.
                            DateTime currentDate = System.DateTime.Today;
                            DateTime SLACasetarget = DornenoGlobal.ConvertNullToDate(row["DATE1"]);
                            DateTime TLACasetarget = DornenoGlobal.ConvertNullToDate(row["DATE2"]);

                            // The TLA target is preferred for the band, then the SLA target; an
                            // open case with neither date (MinValue) gets no band and is only
                            // counted as Overdue below.
                            if (TLACasetarget != DateTime.MinValue)
                            {
                                getProcessTime(startDate, currentDate, TLACasetarget, department);
                            }
                            else
                                if (SLACasetarget != DateTime.MinValue)
                                {
                                    getProcessTime(startDate, currentDate, SLACasetarget, department);
                                }

                            // Order matters: a case on or before its SLA target is Service, one
                            // past it but on or before the TLA target is Legal, and the rest are
                            // Overdue. Example: an SLA target of yesterday and a TLA target next
                            // week gives Legal.
                            if (SLACasetarget != DateTime.MinValue && currentDate <= SLACasetarget)
                            {
                                m_dlistService[department] = m_dlistService[department] + 1;
                            }
                            else if (TLACasetarget != DateTime.MinValue && currentDate <= TLACasetarget)
                            {
                                m_dlistLegal[department] = m_dlistLegal[department] + 1;
                            }
                            else
                                m_dlistOverdue[department] = m_dlistOverdue[department] + 1;

                        }
                    }
                    return true;
                }
            }
            catch (Exception Ex)
            {
                // Exceptions are traced and yield false, while counts from rows already read
                // remain.
                Trace.Write(Ex);
            }
            return false;
        }

        public override void RenderOutput()
        {
            try
            {
                // Order list ascending (by Key/Department)
                var sortedv = m_dlistService.OrderBy(entry => entry.Key);

                DataTable oDetailTable = new DataTable();

                oDetailTable.Columns.Add("Department", typeof(string));
                oDetailTable.Columns.Add("TotalCases", typeof(int));
                oDetailTable.Columns.Add("Service", typeof(string));
                oDetailTable.Columns.Add("Legal", typeof(string));
                oDetailTable.Columns.Add("Overdue", typeof(string));
                oDetailTable.Columns.Add("0-75%", typeof(int));
                oDetailTable.Columns.Add("75-100%", typeof(int));
                oDetailTable.Columns.Add(">100%", typeof(int));

                double dblCount = 0;

                int TotalBetween075 = 0;
                int TotalBetween75100 = 0;
                int TotalAbove100 = 0;

                int TotalService = 0;
                int TotalLegal = 0;
                int TotalOverdue = 0;

                foreach (var pair in sortedv)
                {
                    DataRow oRow = oDetailTable.NewRow();
                    TotalBetween075 = TotalBetween075 + m_iBetween075[pair.Key];
                    TotalBetween75100 = TotalBetween75100 + m_iBetween75100[pair.Key];
                    TotalAbove100 = TotalAbove100 + m_iAbove100[pair.Key];

                    TotalService = TotalService + m_dlistService[pair.Key];
                    TotalLegal = TotalLegal + m_dlistLegal[pair.Key];
                    TotalOverdue = TotalOverdue + m_dlistOverdue[pair.Key];

                    int TotalCases = (m_dlistService[pair.Key] + m_dlistLegal[pair.Key] + m_dlistOverdue[pair.Key]);
                    // One percent of the team's open cases; for example, 8 cases give 0.08, so 2
                    // Legal cases show as 25%.
                    double percentage = (TotalCases > 0 ? TotalCases / 100.0 : 0);

                    // The ternaries keep each share at 0 for a team with no cases.
                    double serviceP = (percentage > 0 ? pair.Value / percentage : 0);
                    double legalP = (percentage > 0 ? (double)m_dlistLegal[pair.Key] / percentage : 0);
                    double overdueP = (percentage > 0 ? (double)m_dlistOverdue[pair.Key] / percentage : 0);

                    oRow["Department"] = pair.Key;
                    oRow["TotalCases"] = TotalCases;
                    // Shown as "count (share%)"; Math.Round rounds halves to even, so a share of
                    // 62.5 shows as 62.
                    oRow["Service"] = pair.Value.ToString() + " (" + (double.IsNaN(Math.Round(serviceP)) ? 0 : Math.Round(serviceP)).ToString() + "%)";
                    oRow["Legal"] = m_dlistLegal[pair.Key].ToString() + " (" + (double.IsNaN(Math.Round(legalP)) ? 0 : Math.Round(legalP)).ToString() + "%)";
                    oRow["Overdue"] = m_dlistOverdue[pair.Key].ToString() + " (" + (double.IsNaN(Math.Round(overdueP)) ? 0 : Math.Round(overdueP)).ToString() + "%)";
                    oRow["0-75%"] = m_iBetween075[pair.Key];
                    oRow["75-100%"] = m_iBetween75100[pair.Key];
                    oRow[">100%"] = m_iAbove100[pair.Key];

                    oDetailTable.Rows.Add(oRow);
                }

                dblCount = TotalService + TotalLegal + TotalOverdue;
                // One percent of all open cases, or 0 when there are none, which keeps the three
                // total shares at 0.
                double _percentage = (dblCount > 0 ? dblCount / 100 : 0);

                double PercServiceTotal = (_percentage > 0 ? TotalService / _percentage : 0);
                double LegalTotalP = (_percentage > 0 ? (double)TotalLegal / _percentage : 0); ;
                double OverdueTotalP = (_percentage > 0 ? (double)TotalOverdue / _percentage : 0);

                oDetailTable.AcceptChanges();

                // Items are looked up recursively by name, and these names differ from the ones
                // the processed-case summary looks up.
                ReportItemBase[] oFoundItems1 = Report.TelerikReport.Items.Find("OpenCasesTable", true);

                ReportItemBase[] TotalCases2 = Report.TelerikReport.Items.Find("TotalCases", true);
                ReportItemBase[] Service2 = Report.TelerikReport.Items.Find("ServiceBox", true);
                ReportItemBase[] Legal2 = Report.TelerikReport.Items.Find("LegalBox", true);
                ReportItemBase[] Overdue2 = Report.TelerikReport.Items.Find("OverdueBox", true);

                ReportItemBase[] T0752 = Report.TelerikReport.Items.Find("075", true);
                ReportItemBase[] T751002 = Report.TelerikReport.Items.Find("75100", true);
                ReportItemBase[] T1002 = Report.TelerikReport.Items.Find("100", true);

                // The totals are written only when the table item exists, each using the first
                // item found under its name.
                if (oFoundItems1 != null && oFoundItems1.Length > 0)
                {
                    // Initialize report table
                    Table oTable1 = oFoundItems1[0] as Table;
                    if (oTable1 != null)
                    {
                        oTable1.DataSource = oDetailTable;
                    }

                    TextBox TotalCases2TB = TotalCases2[0] as TextBox;              if (TotalCases2TB != null) TotalCases2TB.Value = dblCount.ToString();
                    TextBox Service2TB = Service2[0] as TextBox;                    if (Service2TB != null) Service2TB.Value = TotalService.ToString() + " (" + Math.Round(PercServiceTotal) + "%)";
                    TextBox Legal2TB = Legal2[0] as TextBox;                        if (Legal2TB != null) Legal2TB.Value = TotalLegal.ToString() + " (" + Math.Round(LegalTotalP) + "%)";
                    TextBox Overdue2TB = Overdue2[0] as TextBox;                    if (Overdue2TB != null) Overdue2TB.Value = TotalOverdue.ToString() + " (" + Math.Round(OverdueTotalP) + "%)";
                    TextBox People1at075 = T0752[0] as TextBox;                     if (People1at075 != null) People1at075.Value = TotalBetween075.ToString();
                    TextBox People2at75100 = T751002[0] as TextBox;                 if (People2at75100 != null) People2at75100.Value = TotalBetween75100.ToString();
                    TextBox People3above100 = T1002[0] as TextBox;                  if (People3above100 != null) People3above100.Value = TotalAbove100.ToString();
                    
                }
            }
            catch (Exception Ex)
            {
                // Failures are traced and not rethrown.
                Trace.Write(Ex);
            }
        }

        /// <summary>
        /// Calculate difference between two dates
        /// and counts the case per department by the share of the target period used
        /// </summary>
        public void getProcessTime(DateTime dtStart, DateTime dtEnd, DateTime dtTarget, string sDepartment)
        {
            TimeSpan ts = dtTarget - dtStart;
            TimeSpan ts2 = dtTarget - dtEnd;

            double iTotalNumberOfDays = ts.TotalDays;
            double iRealNumberOfDays = ts2.TotalDays;

            // When today is past the target, the case is above 100%; on the target day itself 0
            // days are left, so it falls in the 75-100% band.
            if (dtEnd > dtTarget)
            {
                m_iAbove100[sDepartment] = m_iAbove100[sDepartment] + 1;
            }
            else
            {
                double iOnePercent = iTotalNumberOfDays / 100.0;
                // This is the share of the period left as of today. With start 1st, target 21st
                // and today 6th, 15 of 20 days are left, giving 75, so 25 is used. A case counts
                // as 75-100% once at least 75 of the period is used.
                double iPercentageLeft = iRealNumberOfDays / iOnePercent;

                // A case that has used exactly 75 of its period already counts as 75-100%.
                if (100.0 - iPercentageLeft >= 75)
                {
                    m_iBetween75100[sDepartment] = m_iBetween75100[sDepartment] + 1;
                }
                else
                {
                    m_iBetween075[sDepartment] = m_iBetween075[sDepartment] + 1;
                }
            }
        }

    }
}
