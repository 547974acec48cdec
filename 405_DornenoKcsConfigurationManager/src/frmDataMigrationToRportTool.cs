using System;
using System.Windows.Forms;

namespace Dorneno.Kcs.Configuration.Manager
{
    /// <summary>
    /// Report sync tool: copies the task, contact, product, FAQ, document and case data of the
    /// chosen period from the Native and Cdr databases into the Report database
    /// (ReportDataMigrator), showing its progress and log.
    /// </summary>
    public class frmDataMigrationToRportTool : Form
    {
        private DateTimePicker dtpStartDate;
        private DateTimePicker dtpEndDate;
        private Button btnMigrate;
        private ProgressBar pgbStatus;
        private Label lblStatus;
        private ListBox lstLog;
        private FlowLayoutPanel pnlTop;

        public frmDataMigrationToRportTool()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dtpStartDate = new DateTimePicker { Name = "dtpStartDate", Value = new DateTime(2014, 1, 1) };
            this.dtpEndDate = new DateTimePicker { Name = "dtpEndDate", Value = DateTime.Now };
            this.btnMigrate = new Button { Name = "btnMigrate", Text = "Migrate", AutoSize = true };
            this.btnMigrate.Click += new EventHandler(this.btnMigrate_Click);
            this.pgbStatus = new ProgressBar { Name = "pgbStatus", Width = 200 };
            this.lblStatus = new Label { Name = "lblStatus", AutoSize = true, Padding = new Padding(0, 8, 0, 0) };
            this.lstLog = new ListBox { Name = "lstLog", Dock = DockStyle.Fill, HorizontalScrollbar = true };
            this.pnlTop = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            this.pnlTop.Controls.AddRange(new Control[] { new Label { Text = "From", AutoSize = true, Padding = new Padding(0, 8, 0, 0) }, this.dtpStartDate, new Label { Text = "To", AutoSize = true, Padding = new Padding(0, 8, 0, 0) }, this.dtpEndDate, this.btnMigrate, this.pgbStatus, this.lblStatus });

            this.ClientSize = new System.Drawing.Size(900, 450);
            this.Controls.Add(this.lstLog);
            this.Controls.Add(this.pnlTop);
            this.Text = "Report Sync Tool";
        }

        private void btnMigrate_Click(object sender, EventArgs e)
        {
            this.btnMigrate.Enabled = false;
            this.lstLog.Items.Clear();
            try
            {
                using (var migrator = new ReportDataMigrator(this.dtpStartDate.Value, this.dtpEndDate.Value))
                {
                    migrator.UpdatedStatus += new ReportDataMigrator.UpdateStatus(this.Migrator_UpdatedStatus);
                    migrator.UpdatedLog += new ReportDataMigrator.UpdateLog(this.Migrator_UpdatedLog);
                    migrator.Export();
                }
                this.lblStatus.Text = "Done";
            }
            catch (Exception ex)
            {
                this.lstLog.Items.Add("ERROR: " + ex.Message);
                this.lblStatus.Text = "Failed";
            }
            this.btnMigrate.Enabled = true;
        }

        private void Migrator_UpdatedStatus(int max, int value, string status)
        {
            this.pgbStatus.Maximum = Math.Max(max, 1);
            this.pgbStatus.Value = Math.Min(value, this.pgbStatus.Maximum);
            this.lblStatus.Text = status;
            Application.DoEvents();
        }

        private void Migrator_UpdatedLog(string logType, string logInfo)
        {
            this.lstLog.Items.Add(logType + ": " + logInfo);
            Application.DoEvents();
        }
    }
}
