/*
 * Lets the user pick a date range and a set of table names, then exports each checked table
 * through a ReportDataMigrator. Export builds one migrator per run and subscribes to its log and
 * status events, so the migrator can append lines to the log box and drive the progress bar and
 * status label. It then calls one export method per checked item and disposes the migrator at the
 * end. The table list is filled on form load with every item checked, matching the Select All box,
 * which also starts checked.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Dorneno.Kcs.Configuration.Manager
{
    public partial class frmReportConvertTool : Form
    {
        /// <summary>
        /// Holds the migrator only while an Export run is in progress; it is null otherwise.
        /// </summary>
        private ReportDataMigrator reportDataMigrator;

        public frmReportConvertTool()
        {
            InitializeComponent();
        }

        private void Initialize()
        {
            try
            {
                // Each name must match a case label in Export after upper-casing, or checking it
                // does nothing.
                clstTableList.Items.Add("Task",true);
                clstTableList.Items.Add("ContactHistory",true);
                clstTableList.Items.Add("Product",true);
                clstTableList.Items.Add("Faq",true);
                clstTableList.Items.Add("Document",true);
                clstTableList.Items.Add("Case",true);
            }
            catch (Exception ex)
            {
                WriteLog("ERROR", ex.Message);
            }
        }

        private void Export()
        {
            try
            {
                var fromDate = GetStartDate();
                var toDate = GetEndDate();
                
                reportDataMigrator = new ReportDataMigrator(fromDate, toDate);
                reportDataMigrator.UpdatedLog += new ReportDataMigrator.UpdateLog(reportDataMigrator_UpdatedLog);
                reportDataMigrator.UpdatedStatus += new ReportDataMigrator.UpdateStatus(reportDataMigrator_UpdatedStatus);
                
                // Clears the previous run's log before the subscribed migrator events start
                // writing to it.
                txbLogs.Text = "";
                WriteLog("INFO", "Exporting started...");

                // Exports run one at a time in the list's order; a name with no matching case
                // falls through the switch without action.
                foreach (var item in clstTableList.CheckedItems)
                {
                    switch (item.ToString().ToUpperInvariant())
                    {
                        case "TASK":
                            reportDataMigrator.ExportTask();
                            break;
                        case "CONTACTHISTORY":
                           reportDataMigrator.ExportContact();
                            break;
                        case "PRODUCT":
                            reportDataMigrator.ExportProduct();
                            break;
                        case "FAQ":
                            reportDataMigrator.ExportFaq();
                            break;
                        case "DOCUMENT":
                            reportDataMigrator.ExportDocument();
                            break;
                        case "CASE":
                            reportDataMigrator.ExportCase();
                            break;

                    }
                }
                
                WriteLog("INFO", "Exporting completed...");
            }
            finally
            {
                // Runs whether the exports finish or throw, so the migrator is released and the
                // field is reset for the next click.
                if (reportDataMigrator != null)
                {
                    reportDataMigrator.Dispose();
                    reportDataMigrator = null;
                }
            }
        }

        private DateTime GetStartDate()
        {
            TimeSpan starttime = new TimeSpan(0, 0, 0);
            DateTime startDate = dtpFromDate.Value.Date;
            // Adding a zero span keeps midnight: a picked value at 14:30 becomes 00:00:00 of that
            // day, the inclusive start of the range.
            startDate = startDate.Date.Add(starttime);

            return startDate;
        
        }

        private DateTime GetEndDate()
        {
            TimeSpan endtime = new TimeSpan(23, 59, 59);
            DateTime endDate = dtpToDate.Value.Date;
            // A picked value at 14:30 becomes 23:59:59 of that day, so a range whose From and To
            // fall on one day covers that whole day to the second.
            endDate = endDate.Date.Add(endtime);

            return endDate;
        
        }


        private void WriteLog(string logType, string logInfo)
        {
            // The first entry has no leading newline; later entries are appended on their own line
            // as TYPE >> text.
            txbLogs.Text = txbLogs.Text.Length==0
                               ? logType + " >> " + logInfo
                               : txbLogs.Text + Environment.NewLine + logType + " >> " + logInfo;
        }

        private void frmReportConvertTool_Load(object sender, EventArgs e)
        {
            Initialize();
        }

        private void cbxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < clstTableList.Items.Count; i++)
            {
                clstTableList.SetItemCheckState(i, cbxSelectAll.Checked ? CheckState.Checked : CheckState.Unchecked);
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            Export();
        }

        private void reportDataMigrator_UpdatedStatus(int max, int value, string status)
        {
            // Maximum is set before Value so that a new value above the old maximum is not
            // rejected by the progress bar.
            this.pbrStatus.Maximum = max;
            this.pbrStatus.Value = value;
            this.lblStatus.Text = status;
        }

        private void reportDataMigrator_UpdatedLog(string logType, string logInfo)
        {
            this.WriteLog(logType, logInfo);
        }
    }
}
