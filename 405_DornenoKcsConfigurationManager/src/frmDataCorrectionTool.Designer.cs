namespace Dorneno.Kcs.Configuration.Manager
{
    partial class frmDataCorrectionTool
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlMain = new System.Windows.Forms.Panel();
            this.gbxSchemaView = new System.Windows.Forms.GroupBox();
            this.lblLogs = new System.Windows.Forms.Label();
            this.txbLogs = new System.Windows.Forms.TextBox();
            this.lvData = new System.Windows.Forms.ListView();
            this.colDataCorrectionArea = new System.Windows.Forms.ColumnHeader();
            this.colDatabase = new System.Windows.Forms.ColumnHeader();
            this.colTable = new System.Windows.Forms.ColumnHeader();
            this.colTotalRecord = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.colStatusInfo = new System.Windows.Forms.ColumnHeader();
            this.gbxSchemaAction = new System.Windows.Forms.GroupBox();
            this.txtCondition = new System.Windows.Forms.TextBox();
            this.lblCondition = new System.Windows.Forms.Label();
            this.cbxOperation = new System.Windows.Forms.ComboBox();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pgbStatusBarData = new System.Windows.Forms.ProgressBar();
            this.lblStatusData = new System.Windows.Forms.Label();
            this.btnFixData = new System.Windows.Forms.Button();
            this.btnCheckData = new System.Windows.Forms.Button();
            this.lblReplace = new System.Windows.Forms.Label();
            this.txtReplace = new System.Windows.Forms.TextBox();
            this.pnlMain.SuspendLayout();
            this.gbxSchemaView.SuspendLayout();
            this.gbxSchemaAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.gbxSchemaView);
            this.pnlMain.Controls.Add(this.gbxSchemaAction);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(7, 6);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(4);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1177, 720);
            this.pnlMain.TabIndex = 1;
            // 
            // gbxSchemaView
            // 
            this.gbxSchemaView.Controls.Add(this.lblLogs);
            this.gbxSchemaView.Controls.Add(this.txbLogs);
            this.gbxSchemaView.Controls.Add(this.lvData);
            this.gbxSchemaView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxSchemaView.Location = new System.Drawing.Point(0, 144);
            this.gbxSchemaView.Margin = new System.Windows.Forms.Padding(4);
            this.gbxSchemaView.Name = "gbxSchemaView";
            this.gbxSchemaView.Padding = new System.Windows.Forms.Padding(4);
            this.gbxSchemaView.Size = new System.Drawing.Size(1177, 576);
            this.gbxSchemaView.TabIndex = 3;
            this.gbxSchemaView.TabStop = false;
            // 
            // lblLogs
            // 
            this.lblLogs.AutoSize = true;
            this.lblLogs.Location = new System.Drawing.Point(4, 367);
            this.lblLogs.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLogs.Name = "lblLogs";
            this.lblLogs.Size = new System.Drawing.Size(39, 17);
            this.lblLogs.TabIndex = 5;
            this.lblLogs.Text = "Logs";
            // 
            // txbLogs
            // 
            this.txbLogs.Location = new System.Drawing.Point(4, 386);
            this.txbLogs.Margin = new System.Windows.Forms.Padding(4);
            this.txbLogs.Multiline = true;
            this.txbLogs.Name = "txbLogs";
            this.txbLogs.Size = new System.Drawing.Size(1164, 182);
            this.txbLogs.TabIndex = 4;
            // 
            // lvData
            // 
            this.lvData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDataCorrectionArea,
            this.colDatabase,
            this.colTable,
            this.colTotalRecord,
            this.colStatus,
            this.colStatusInfo});
            this.lvData.Dock = System.Windows.Forms.DockStyle.Top;
            this.lvData.FullRowSelect = true;
            this.lvData.GridLines = true;
            this.lvData.HideSelection = false;
            this.lvData.Location = new System.Drawing.Point(4, 19);
            this.lvData.Margin = new System.Windows.Forms.Padding(4);
            this.lvData.MultiSelect = false;
            this.lvData.Name = "lvData";
            this.lvData.Size = new System.Drawing.Size(1169, 335);
            this.lvData.TabIndex = 3;
            this.lvData.UseCompatibleStateImageBehavior = false;
            this.lvData.View = System.Windows.Forms.View.Details;
            // 
            // colDataCorrectionArea
            // 
            this.colDataCorrectionArea.Text = "Data Correction Area";
            this.colDataCorrectionArea.Width = 400;
            // 
            // colDatabase
            // 
            this.colDatabase.Text = "Database";
            // 
            // colTable
            // 
            this.colTable.Text = "Table";
            this.colTable.Width = 150;
            // 
            // colTotalRecord
            // 
            this.colTotalRecord.Text = "Record";
            this.colTotalRecord.Width = 50;
            // 
            // colStatus
            // 
            this.colStatus.Text = "Status";
            this.colStatus.Width = 50;
            // 
            // colStatusInfo
            // 
            this.colStatusInfo.Text = "Status Info";
            this.colStatusInfo.Width = 150;
            // 
            // gbxSchemaAction
            // 
            this.gbxSchemaAction.Controls.Add(this.txtReplace);
            this.gbxSchemaAction.Controls.Add(this.lblReplace);
            this.gbxSchemaAction.Controls.Add(this.txtCondition);
            this.gbxSchemaAction.Controls.Add(this.lblCondition);
            this.gbxSchemaAction.Controls.Add(this.cbxOperation);
            this.gbxSchemaAction.Controls.Add(this.dtpEndDate);
            this.gbxSchemaAction.Controls.Add(this.dtpStartDate);
            this.gbxSchemaAction.Controls.Add(this.label2);
            this.gbxSchemaAction.Controls.Add(this.label3);
            this.gbxSchemaAction.Controls.Add(this.label1);
            this.gbxSchemaAction.Controls.Add(this.pgbStatusBarData);
            this.gbxSchemaAction.Controls.Add(this.lblStatusData);
            this.gbxSchemaAction.Controls.Add(this.btnFixData);
            this.gbxSchemaAction.Controls.Add(this.btnCheckData);
            this.gbxSchemaAction.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxSchemaAction.Location = new System.Drawing.Point(0, 0);
            this.gbxSchemaAction.Margin = new System.Windows.Forms.Padding(4);
            this.gbxSchemaAction.Name = "gbxSchemaAction";
            this.gbxSchemaAction.Padding = new System.Windows.Forms.Padding(4);
            this.gbxSchemaAction.Size = new System.Drawing.Size(1177, 144);
            this.gbxSchemaAction.TabIndex = 2;
            this.gbxSchemaAction.TabStop = false;
            // 
            // txtCondition
            // 
            this.txtCondition.Location = new System.Drawing.Point(100, 77);
            this.txtCondition.Name = "txtCondition";
            this.txtCondition.Size = new System.Drawing.Size(386, 22);
            this.txtCondition.TabIndex = 8;
            this.txtCondition.Text = "src=\"images/theme/";
            this.txtCondition.Visible = false;
            // 
            // lblCondition
            // 
            this.lblCondition.AutoSize = true;
            this.lblCondition.Location = new System.Drawing.Point(12, 78);
            this.lblCondition.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCondition.Name = "lblCondition";
            this.lblCondition.Size = new System.Drawing.Size(35, 17);
            this.lblCondition.TabIndex = 7;
            this.lblCondition.Text = "Find";
            this.lblCondition.Visible = false;
            // 
            // cbxOperation
            // 
            this.cbxOperation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOperation.FormattingEnabled = true;
            this.cbxOperation.Items.AddRange(new object[] {
            "All",
            "Correct data for linked task CONTENT TYPE in Contact History/Task/Note",
            "Correct date issues for saved auto contact history",
            "Correct data phone number recognition",
            "Correct required callbackdate for auto saved contact history against handled task",
            "Correct Products and FAQs data",
            "Correct Manual Link/Unlink data",
            "Correct Message Notification",
            "Convert Quick Link into Links",
            "Convert text Question/Answser into Xml Question/Answer",
            "Correct property FQDN like PHONENUBMERS to PHONENUMBER",
            "Correct theme page image path (images/themes to assets/images/theme)"});
            this.cbxOperation.Location = new System.Drawing.Point(100, 47);
            this.cbxOperation.Name = "cbxOperation";
            this.cbxOperation.Size = new System.Drawing.Size(888, 24);
            this.cbxOperation.TabIndex = 6;
            this.cbxOperation.SelectedIndexChanged += new System.EventHandler(this.cbxOperation_SelectedIndexChanged);
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.Location = new System.Drawing.Point(741, 16);
            this.dtpEndDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(247, 22);
            this.dtpEndDate.TabIndex = 5;
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.Location = new System.Drawing.Point(100, 16);
            this.dtpStartDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(247, 22);
            this.dtpStartDate.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(652, 20);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 17);
            this.label2.TabIndex = 3;
            this.label2.Text = "End Date: ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 50);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 17);
            this.label3.TabIndex = 3;
            this.label3.Text = "Operation";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 20);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 17);
            this.label1.TabIndex = 3;
            this.label1.Text = "Start Date: ";
            // 
            // pgbStatusBarData
            // 
            this.pgbStatusBarData.Location = new System.Drawing.Point(451, 107);
            this.pgbStatusBarData.Margin = new System.Windows.Forms.Padding(4);
            this.pgbStatusBarData.Name = "pgbStatusBarData";
            this.pgbStatusBarData.Size = new System.Drawing.Size(717, 25);
            this.pgbStatusBarData.TabIndex = 2;
            this.pgbStatusBarData.Visible = false;
            // 
            // lblStatusData
            // 
            this.lblStatusData.AutoSize = true;
            this.lblStatusData.Location = new System.Drawing.Point(11, 112);
            this.lblStatusData.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStatusData.Name = "lblStatusData";
            this.lblStatusData.Size = new System.Drawing.Size(81, 17);
            this.lblStatusData.TabIndex = 1;
            this.lblStatusData.Text = "Initializing...";
            this.lblStatusData.Visible = false;
            // 
            // btnFixData
            // 
            this.btnFixData.Enabled = false;
            this.btnFixData.Location = new System.Drawing.Point(1003, 62);
            this.btnFixData.Margin = new System.Windows.Forms.Padding(4);
            this.btnFixData.Name = "btnFixData";
            this.btnFixData.Size = new System.Drawing.Size(167, 36);
            this.btnFixData.TabIndex = 0;
            this.btnFixData.Text = "Fix Data";
            this.btnFixData.UseVisualStyleBackColor = true;
            this.btnFixData.Click += new System.EventHandler(this.btnFixData_Click);
            // 
            // btnCheckData
            // 
            this.btnCheckData.Location = new System.Drawing.Point(1003, 14);
            this.btnCheckData.Margin = new System.Windows.Forms.Padding(4);
            this.btnCheckData.Name = "btnCheckData";
            this.btnCheckData.Size = new System.Drawing.Size(167, 36);
            this.btnCheckData.TabIndex = 0;
            this.btnCheckData.Text = "Check Data";
            this.btnCheckData.UseVisualStyleBackColor = true;
            this.btnCheckData.Click += new System.EventHandler(this.btnCheckData_Click);
            // 
            // lblReplace
            // 
            this.lblReplace.AutoSize = true;
            this.lblReplace.Location = new System.Drawing.Point(509, 78);
            this.lblReplace.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblReplace.Name = "lblReplace";
            this.lblReplace.Size = new System.Drawing.Size(60, 17);
            this.lblReplace.TabIndex = 7;
            this.lblReplace.Text = "Replace";
            this.lblReplace.Visible = false;
            // 
            // txtReplace
            // 
            this.txtReplace.Location = new System.Drawing.Point(577, 76);
            this.txtReplace.Name = "txtReplace";
            this.txtReplace.Size = new System.Drawing.Size(411, 22);
            this.txtReplace.TabIndex = 8;
            this.txtReplace.Text = "src=\"assets/images/theme/";
            this.txtReplace.Visible = false;
            // 
            // frmDataCorrectionTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1191, 732);
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDataCorrectionTool";
            this.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Data Correction Tool";
            this.pnlMain.ResumeLayout(false);
            this.gbxSchemaView.ResumeLayout(false);
            this.gbxSchemaView.PerformLayout();
            this.gbxSchemaAction.ResumeLayout(false);
            this.gbxSchemaAction.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.GroupBox gbxSchemaView;
        private System.Windows.Forms.ListView lvData;
        private System.Windows.Forms.ColumnHeader colDataCorrectionArea;
        private System.Windows.Forms.ColumnHeader colTotalRecord;
        private System.Windows.Forms.ColumnHeader colStatus;
        private System.Windows.Forms.GroupBox gbxSchemaAction;
        private System.Windows.Forms.ProgressBar pgbStatusBarData;
        private System.Windows.Forms.Label lblStatusData;
        private System.Windows.Forms.Button btnFixData;
        private System.Windows.Forms.Button btnCheckData;
        private System.Windows.Forms.ColumnHeader colDatabase;
        private System.Windows.Forms.ColumnHeader colTable;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.DateTimePicker dtpStartDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ColumnHeader colStatusInfo;
        private System.Windows.Forms.Label lblLogs;
        private System.Windows.Forms.TextBox txbLogs;
        private System.Windows.Forms.ComboBox cbxOperation;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtCondition;
        private System.Windows.Forms.Label lblCondition;
        private System.Windows.Forms.TextBox txtReplace;
        private System.Windows.Forms.Label lblReplace;
    }
}
