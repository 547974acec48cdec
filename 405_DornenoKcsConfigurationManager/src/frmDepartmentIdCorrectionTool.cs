using System;
using System.Windows.Forms;
using Dorneno.Kcs.Configuration.Manager.SupportClasses;

namespace Dorneno.Kcs.Configuration.Manager
{
    /// <summary>
    /// Corrects the department ids in the Cache, Report and Cdr tables (DepartmentIdCorrectionHelper):
    /// runs each checked step and lists its result.
    /// </summary>
    public class frmDepartmentIdCorrectionTool : Form
    {
        private CheckedListBox clbChecks;
        private ListView lvData;
        private Button btnFix;
        private ListBox lstLog;
        private SplitContainer splMain;

        public frmDepartmentIdCorrectionTool()
        {
            InitializeComponent();
            foreach (DepartmentIdCorrectionCheck check in DepartmentIdCorrectionHelper.DepartmentIdCorrectionCheckList)
            {
                this.clbChecks.Items.Add(check.Message, true);
            }
        }

        private void InitializeComponent()
        {
            this.clbChecks = new CheckedListBox { Name = "clbChecks", Dock = DockStyle.Top, Height = 130 };
            this.lvData = new ListView { Name = "lvData", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            foreach (string column in new[] { "Operation", "Database", "Table", "Records", "Status", "Status Info" })
            {
                this.lvData.Columns.Add(column, 150);
            }
            this.btnFix = new Button { Name = "btnFix", Text = "Fix", Dock = DockStyle.Bottom };
            this.btnFix.Click += new EventHandler(this.btnFix_Click);
            this.lstLog = new ListBox { Name = "lstLog", Dock = DockStyle.Fill, HorizontalScrollbar = true };
            this.splMain = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            this.splMain.Panel1.Controls.Add(this.lvData);
            this.splMain.Panel2.Controls.Add(this.lstLog);

            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.splMain);
            this.Controls.Add(this.btnFix);
            this.Controls.Add(this.clbChecks);
            this.Text = "Department Id Correction Tool";
        }

        private void btnFix_Click(object sender, EventArgs e)
        {
            this.btnFix.Enabled = false;
            this.lvData.Items.Clear();
            this.lstLog.Items.Clear();
            using (var helper = new DepartmentIdCorrectionHelper())
            {
                helper.UpdatedLog += new DepartmentIdCorrectionHelper.UpdateLog(this.Helper_UpdatedLog);
                for (int index = 0; index < this.clbChecks.Items.Count; index++)
                {
                    if (this.clbChecks.GetItemChecked(index))
                    {
                        helper.FixData(DepartmentIdCorrectionHelper.DepartmentIdCorrectionCheckList[index], this.lvData);
                    }
                }
            }
            this.btnFix.Enabled = true;
        }

        private void Helper_UpdatedLog(string logType, string logInfo)
        {
            this.lstLog.Items.Add(logType + ": " + logInfo);
        }
    }
}
