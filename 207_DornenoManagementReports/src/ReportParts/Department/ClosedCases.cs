/*
 * Builds a per-team summary of processed cases for a Telerik report. CollectData walks the rows of
 * the first table in the department data set and skips unprocessed ones. It counts each remaining
 * case twice: once into a Service, Legal or Overdue bucket by comparing its processed date with
 * its two target dates, and once, through getProcessTime, into a band for how much of its target
 * period it used. RenderOutput runs after CollectData and reads the six dictionaries to fill a
 * DataTable bound to the report table, then writes the grand totals into named text boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using Dorneno.EvdaBex;
using System.Data;
using Telerik.Reporting;

namespace Dorneno.ManagementReports.ReportParts.Department
{
    class ClosedCases:ReportPart
    {
        /// <summary>
        /// Band counters filled by getProcessTime and keyed by team; all six dictionaries in this
        /// class hold the same keys, because CollectData only ever adds a key to all of them
        /// together.
        /// </summary>
        private Dictionary<string, int> m_iAbove100 = new Dictionary<string, int>();
        private Dictionary<string, int> m_iBetween75100 = new Dictionary<string, int>();
        private Dictionary<string, int> m_iBetween075 = new Dictionary<string, int>();

        /// <summary>
        /// Outcome counters: every processed case lands in exactly one of these three, so their sum
        /// for a team is that team's processed case count.
        /// </summary>
        private Dictionary<string, int> m_dlistService = new Dictionary<string, int>();
        private Dictionary<string, int> m_dlistLegal = new Dictionary<string, int>();
        private Dictionary<string, int> m_dlistOverdue = new Dictionary<string, int>();       

        public ClosedCases(ReportBase rbReport)
            : base(rbReport)
        {
        }

        public override bool CollectData()
        {
            try
            {
                // Only the first table is read; when it is missing or has no rows, nothing is
                // counted and false is returned.
                if (Report.DataCollector.DepartmentData.Tables.Count > 0 && Report.DataCollector.DepartmentData.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < Report.DataCollector.DepartmentData.Tables[0].Rows.Count; ++i)
                    {
                        DataRow row = Report.DataCollector.DepartmentData.Tables[0].Rows[i];
                        Boolean processed = DornenoGlobal.ConvertNullToBool(row["PROCESSED"]);

                        // Rows whose department paths map to the same team share one set of
                        // counters.
                        string department = Common.GetTeamFromDepartmentPath(DornenoGlobal.ConvertNullAndTrim(row["DEPARTMENT"]));

                        //only accept processed cases
                        if (processed)
                        {
                            // Adding the key to all six dictionaries at once lets RenderOutput
                            // index each of them with keys taken from m_dlistService without a
                            // lookup failure.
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
                            DateTime processedDate = DornenoGlobal.ConvertNullToDate(row["DATE5"]);
                            DateTime legalDateTarget = DornenoGlobal.ConvertNullToDate(row["DATE1"]);
                            DateTime overdueDateTarget = DornenoGlobal.ConvertNullToDate(row["DATE2"]);

                            // The band is measured against the overdue target when it is set and
                            // otherwise against the legal target; a case with neither date
                            // (MinValue) gets no band, so a team's band counts can add up to less
                            // than its TotalCases.
                            if (overdueDateTarget != DateTime.MinValue)
                            {
                                getProcessTime(startDate, processedDate, overdueDateTarget, department);
                            }
                            else
                                if (legalDateTarget != DateTime.MinValue)
                                {
                                    getProcessTime(startDate, processedDate, legalDateTarget, department);
                                }

                            // Buckets are checked in order: on or before the legal target is
                            // Service, otherwise on or before the overdue target is Legal, and
                            // everything else, including cases with no target dates, is Overdue.
                            // Example: legal target the 10th, overdue target the 20th and
                            // processed on the 15th gives Legal.
                            if (legalDateTarget != DateTime.MinValue && processedDate <= legalDateTarget)
                            {
                                m_dlistService[department] = m_dlistService[department] + 1;
                            }
                            else if (overdueDateTarget != DateTime.MinValue && processedDate <= overdueDateTarget)
                            {
                                m_dlistLegal[department] = m_dlistLegal[department] + 1;
                            }
                            else
                                m_dlistOverdue[department] = m_dlistOverdue[department] + 1;

                        }
                    }
                    // True is returned only after a non-empty table has been read in full.
                    return true;
                }
            }
            catch (Exception Ex)
            {
                // Any exception is traced and turns into a false result, while counts made before
                // it stay in the dictionaries.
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

                // Grand total of all cases, held as a double so the total percentages below use
                // floating-point division.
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
                    // This is one percent of the team's cases, not a percentage; dividing a count
                    // by it gives that count's share. Example: 3 Service and 1 Legal make 4 cases,
                    // one percent is 0.04, and 3 / 0.04 = 75.
                    double percentage = (TotalCases > 0 ? TotalCases / 100.0 : 0);

                    double serviceP = 0;
                    double legalP = 0;
                    double overdueP = 0;

                    if (percentage > 0)
                    {
                        serviceP = pair.Value / percentage;
                        legalP = m_dlistLegal[pair.Key] / percentage;
                        overdueP = m_dlistOverdue[pair.Key] / percentage;
                    }

                    oRow["Department"] = pair.Key;
                    oRow["TotalCases"] = TotalCases;
                    // Cells read like "3 (75%)". Math.Round without a mode rounds halves to even,
                    // so a share of 12.5 shows as 12%.
                    oRow["Service"] = pair.Value.ToString() + " (" + (double.IsNaN(Math.Round(serviceP)) ? 0 : Math.Round(serviceP)).ToString() + "%)";
                    oRow["Legal"] = m_dlistLegal[pair.Key].ToString() + " (" + (double.IsNaN(Math.Round(legalP)) ? 0 : Math.Round(legalP)).ToString() + "%)";
                    oRow["Overdue"] = m_dlistOverdue[pair.Key].ToString() + " (" + (double.IsNaN(Math.Round(overdueP)) ? 0 : Math.Round(overdueP)).ToString() + "%)";
                    oRow["0-75%"] = m_iBetween075[pair.Key];
                    oRow["75-100%"] = m_iBetween75100[pair.Key];
                    oRow[">100%"] = m_iAbove100[pair.Key];

                    oDetailTable.Rows.Add(oRow);
                }

                // Computed after the loop from the summed outcome counters; with no teams it stays
                // 0 and so do the three total percentages.
                dblCount = TotalService + TotalLegal + TotalOverdue;

                double PercServiceTotal = 0;
                double LegalTotalP = 0;
                double OverdueTotalP = 0;

                if (dblCount > 0)
                {
                    // dblCount / 100 is again one percent of all cases; for example, 10 cases give
                    // 0.1, so 4 Service cases show as 40%.
                    PercServiceTotal = TotalService / (dblCount / 100);
                    LegalTotalP = TotalLegal / (dblCount / 100);
                    OverdueTotalP = TotalOverdue / (dblCount / 100);
                }

                oDetailTable.AcceptChanges();

                // Passing true makes Find search nested items as well; each name has to match an
                // item in the report layout.
                ReportItemBase[] oFoundItems1 = Report.TelerikReport.Items.Find("ProcessedCasesTable", true);

                ReportItemBase[] TotalCases2 = Report.TelerikReport.Items.Find("TotalCases2", true);
                ReportItemBase[] Service2 = Report.TelerikReport.Items.Find("Service2", true);
                ReportItemBase[] Legal2 = Report.TelerikReport.Items.Find("Legal2", true);
                ReportItemBase[] Overdue2 = Report.TelerikReport.Items.Find("Overdue2", true);

                ReportItemBase[] T0752 = Report.TelerikReport.Items.Find("0752", true);
                ReportItemBase[] T751002 = Report.TelerikReport.Items.Find("751002", true);
                ReportItemBase[] T1002 = Report.TelerikReport.Items.Find("1002", true);

                // The total text boxes are only filled when the table item is found, and each
                // takes the first item found under its name.
                if (oFoundItems1 != null && oFoundItems1.Length > 0)
                {
                    // Initialize report table
                    Table oTable1 = oFoundItems1[0] as Table;
                    if (oTable1 != null)
                    {
                        oTable1.DataSource = oDetailTable;
                    }

                    TextBox people1 = TotalCases2[0] as TextBox;            if (people1 != null) people1.Value = dblCount.ToString();
                    TextBox people2 = Service2[0] as TextBox;               if (people2 != null) people2.Value = TotalService.ToString() + " (" + Math.Round(PercServiceTotal) + "%)";
                    TextBox people3 = Legal2[0] as TextBox;                 if (people3 != null) people3.Value = TotalLegal.ToString() + " (" + Math.Round(LegalTotalP) + "%)";
                    TextBox people4 = Overdue2[0] as TextBox;               if (people4 != null) people4.Value = TotalOverdue.ToString() + " (" + Math.Round(OverdueTotalP) + "%)";
                    TextBox People1at075 = T0752[0] as TextBox;             if (People1at075 != null) People1at075.Value = TotalBetween075.ToString();
                    TextBox People2at75100 = T751002[0] as TextBox;         if (People2at75100 != null) People2at75100.Value = TotalBetween75100.ToString();
                    TextBox People3above100 = T1002[0] as TextBox;          if (People3above100 != null) People3above100.Value = TotalAbove100.ToString();

                }
            }
            catch (Exception Ex)
            {
                // Errors are traced and swallowed, so the report can end up with a partly filled
                // layout.
                Trace.Write(Ex);
            }
        }

        /// <summary>
        /// Calculate difference between two dates
        /// and counts the case per department by the share of the target period used
        /// </summary>
        public void getProcessTime(DateTime dtStart, DateTime dtEnd, DateTime dtTarget, string sDepartment)
        {
            TimeSpan tsTotalTime = dtTarget - dtStart;          // number of days between start and target date
            TimeSpan tsRealTotalTime = dtTarget - dtEnd;        // number of days between end and targetdate

            double iTotalNumberOfDays = tsTotalTime.TotalDays;
            double iRealNumberOfDays = tsRealTotalTime.TotalDays;

            // A case finished after its target counts as above 100% whatever the period length;
            // finishing exactly on the target leaves 0 days, which means 100 used and so the
            // 75-100% band.
            if (dtEnd > dtTarget)
            {
                m_iAbove100[sDepartment] = m_iAbove100[sDepartment] + 1;
            }
            else
            {
                double iOnePercent = iTotalNumberOfDays / 100.0;
                // This is the share of the period still left. For a 20-day period with 10 days
                // left, one percent is 0.2 days, so 10 / 0.2 = 50. The share used is 100 - 50 = 50,
                // below 75, so the case lands in the 0-75% band. If start equals target, both spans
                // are 0 and 0/0 is NaN. NaN >= 75 is false, so such a case counts as 0-75%.
                double iPercentageLeft = iRealNumberOfDays / iOnePercent;

                // The threshold is inclusive: a case that used exactly 75 of its period counts as
                // 75-100%.
                if (100 - iPercentageLeft >= 75)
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
