/*
 * Counts, per team, how many cases were started and how many were processed within the report
 * period, and shows these counts and their totals in a Telerik table and two text boxes.
 * CollectData fills two dictionaries from the first table of the department data set. RenderOutput
 * must run afterwards, and it turns them into a DataTable sorted by team.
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
    class NumberOfCases:ReportPart
    {

        /// <summary>
        /// Both dictionaries get each key together, for every row whether processed or not, so
        /// teams with nothing counted still appear with zeros.
        /// </summary>
        private Dictionary<string, int> m_dlistProcessed = new Dictionary<string, int>();
        private Dictionary<string, int> m_dlistStarted = new Dictionary<string, int>();

        public NumberOfCases(ReportBase rbReport)
            : base(rbReport)
        {
        }

        public override bool CollectData()
        {
            try
            {
                if (Report.DataCollector.DepartmentData.Tables.Count > 0 && Report.DataCollector.DepartmentData.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < Report.DataCollector.DepartmentData.Tables[0].Rows.Count; ++i)
                    {
                        DataRow row = Report.DataCollector.DepartmentData.Tables[0].Rows[i];

                        DateTime dtDate = DornenoGlobal.ConvertNullToDate(row["DATE5"]);      // process date
                        DateTime dtDate2 = DornenoGlobal.ConvertNullToDate(row["DOCUMENT_DATE"]);
                        Boolean processed = DornenoGlobal.ConvertNullToBool(row["PROCESSED"]);
                        string department = Common.GetTeamFromDepartmentPath(DornenoGlobal.ConvertNullAndTrim(row["DEPARTMENT"]));

                        if (!m_dlistProcessed.ContainsKey(department))
                        {
                            m_dlistProcessed.Add(department, 0);
                            m_dlistStarted.Add(department, 0);
                        }

                        //only accept processed cases started and processed within requested period   
                        if (processed && dtDate2 >= Report.StartDate && dtDate2 <= Report.EndDate && dtDate >= Report.StartDate && dtDate <= Report.EndDate)
                        {
                            m_dlistProcessed[department] = m_dlistProcessed[department] + 1;
                            m_dlistStarted[department] = m_dlistStarted[department] + 1;
                        }
                        else if (processed && dtDate >= Report.StartDate && dtDate <= Report.EndDate)
                        {
                            //ONLY processed within requested period
                            m_dlistProcessed[department] = m_dlistProcessed[department] + 1;
                        }
                        else if (dtDate2 >= Report.StartDate && dtDate2 < Report.EndDate.AddDays(1))
                            m_dlistStarted[department] = m_dlistStarted[department] + 1;
                    }
                    // True only after a non-empty table was read; an empty table or an exception
                    // gives false.
                    return true;
                }
            }
            catch (Exception Ex)
            {
                Trace.Write(Ex);
            }
            return false;
        }

        public override void RenderOutput()
        {
            // Sorted by team name; the Started value is looked up with the same key, which
            // m_dlistStarted always holds.
            var sorteddict = m_dlistProcessed.OrderBy(entry => entry.Key);

            // create new table
            DataTable oDetailTable = new DataTable();
            oDetailTable.Columns.Add("Started", typeof(int));
            oDetailTable.Columns.Add("Processed", typeof(int));
            oDetailTable.Columns.Add("Team", typeof(string));

            int StartedAmount = 0;
            int ProcessedAmount = 0;

            foreach (var pair in sorteddict)
            {
                DataRow oRow = oDetailTable.NewRow();
                oRow["Started"] = m_dlistStarted[pair.Key];
                oRow["Processed"] = pair.Value;
                oRow["Team"] = pair.Key;

                StartedAmount = StartedAmount + m_dlistStarted[pair.Key];
                ProcessedAmount = ProcessedAmount + pair.Value;

                oDetailTable.Rows.Add(oRow);

            }
            oDetailTable.AcceptChanges();

            ReportItemBase[] oFoundItems1 = Report.TelerikReport.Items.Find("StartedProcessedTable", true);
            ReportItemBase[] oTotalStarted = Report.TelerikReport.Items.Find("txtTotalStarted", true);
            ReportItemBase[] oTotalProcessed = Report.TelerikReport.Items.Find("txtTotalProcessed", true);

            // The table is bound only when it is found, but the two text boxes below are set
            // either way.
            if (oFoundItems1 != null && oFoundItems1.Length > 0)
            {
                // init table
                Table oTable1 = oFoundItems1[0] as Table;
                if (oTable1 != null)
                {
                    oTable1.DataSource = oDetailTable;
                }
            }

            // This method has no try block, so an exception here reaches the caller.
            TextBox txtStarted = oTotalStarted[0] as TextBox;
            if (txtStarted != null)
            {
                txtStarted.Value = StartedAmount.ToString();
            }

            TextBox txtProcessed = oTotalProcessed[0] as TextBox;
            if (txtProcessed != null)
            {
                txtProcessed.Value = ProcessedAmount.ToString();
            }
        }
    }
}
