namespace Dorneno.Kcs.Configuration.Manager
{
    partial class frmReportConvertTool
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxMain = new System.Windows.Forms.GroupBox();
            this.gbxLog = new System.Windows.Forms.GroupBox();
            this.txbLogs = new System.Windows.Forms.TextBox();
            this.gbxStatus = new System.Windows.Forms.GroupBox();
            this.pbrStatus = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.gbxInputs = new System.Windows.Forms.GroupBox();
            this.cbxSelectAll = new System.Windows.Forms.CheckBox();
            this.clstTableList = new System.Windows.Forms.CheckedListBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.lblToDate = new System.Windows.Forms.Label();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.gbxMain.SuspendLayout();
            this.gbxLog.SuspendLayout();
            this.gbxStatus.SuspendLayout();
            this.gbxInputs.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxMain
            // 
            this.gbxMain.Controls.Add(this.gbxLog);
            this.gbxMain.Controls.Add(this.gbxStatus);
            this.gbxMain.Controls.Add(this.gbxInputs);
            this.gbxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxMain.Location = new System.Drawing.Point(0, 0);
            this.gbxMain.Name = "gbxMain";
            this.gbxMain.Padding = new System.Windows.Forms.Padding(7);
            this.gbxMain.Size = new System.Drawing.Size(780, 557);
            this.gbxMain.TabIndex = 0;
            this.gbxMain.TabStop = false;
            // 
            // gbxLog
            // 
            this.gbxLog.Controls.Add(this.txbLogs);
            this.gbxLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxLog.Location = new System.Drawing.Point(7, 272);
            this.gbxLog.Name = "gbxLog";
            this.gbxLog.Padding = new System.Windows.Forms.Padding(7);
            this.gbxLog.Size = new System.Drawing.Size(766, 278);
            this.gbxLog.TabIndex = 5;
            this.gbxLog.TabStop = false;
            this.gbxLog.Text = "Logs";
            // 
            // txbLogs
            // 
            this.txbLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txbLogs.Location = new System.Drawing.Point(7, 20);
            this.txbLogs.Multiline = true;
            this.txbLogs.Name = "txbLogs";
            this.txbLogs.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txbLogs.Size = new System.Drawing.Size(752, 251);
            this.txbLogs.TabIndex = 0;
            // 
            // gbxStatus
            // 
            this.gbxStatus.Controls.Add(this.pbrStatus);
            this.gbxStatus.Controls.Add(this.lblStatus);
            this.gbxStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxStatus.Location = new System.Drawing.Point(7, 193);
            this.gbxStatus.Name = "gbxStatus";
            this.gbxStatus.Size = new System.Drawing.Size(766, 79);
            this.gbxStatus.TabIndex = 4;
            this.gbxStatus.TabStop = false;
            this.gbxStatus.Text = "Status";
            // 
            // pbrStatus
            // 
            this.pbrStatus.Location = new System.Drawing.Point(19, 44);
            this.pbrStatus.Name = "pbrStatus";
            this.pbrStatus.Size = new System.Drawing.Size(720, 17);
            this.pbrStatus.TabIndex = 1;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(21, 24);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(49, 13);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Status....";
            // 
            // gbxInputs
            // 
            this.gbxInputs.Controls.Add(this.cbxSelectAll);
            this.gbxInputs.Controls.Add(this.clstTableList);
            this.gbxInputs.Controls.Add(this.btnExport);
            this.gbxInputs.Controls.Add(this.lblToDate);
            this.gbxInputs.Controls.Add(this.dtpToDate);
            this.gbxInputs.Controls.Add(this.lblFromDate);
            this.gbxInputs.Controls.Add(this.dtpFromDate);
            this.gbxInputs.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxInputs.Location = new System.Drawing.Point(7, 20);
            this.gbxInputs.Name = "gbxInputs";
            this.gbxInputs.Size = new System.Drawing.Size(766, 173);
            this.gbxInputs.TabIndex = 3;
            this.gbxInputs.TabStop = false;
            this.gbxInputs.Text = "Inputs";
            // 
            // cbxSelectAll
            // 
            this.cbxSelectAll.AutoSize = true;
            this.cbxSelectAll.Checked = true;
            this.cbxSelectAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxSelectAll.Location = new System.Drawing.Point(19, 16);
            this.cbxSelectAll.Name = "cbxSelectAll";
            this.cbxSelectAll.Size = new System.Drawing.Size(70, 17);
            this.cbxSelectAll.TabIndex = 7;
            this.cbxSelectAll.Text = "Select All";
            this.cbxSelectAll.UseVisualStyleBackColor = true;
            this.cbxSelectAll.CheckedChanged += new System.EventHandler(this.cbxSelectAll_CheckedChanged);
            // 
            // clstTableList
            // 
            this.clstTableList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clstTableList.FormattingEnabled = true;
            this.clstTableList.Location = new System.Drawing.Point(19, 39);
            this.clstTableList.Name = "clstTableList";
            this.clstTableList.Size = new System.Drawing.Size(380, 124);
            this.clstTableList.TabIndex = 6;
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(542, 110);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(186, 33);
            this.btnExport.TabIndex = 4;
            this.btnExport.Text = "Export To Report Database";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // lblToDate
            // 
            this.lblToDate.AutoSize = true;
            this.lblToDate.Location = new System.Drawing.Point(468, 70);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(46, 13);
            this.lblToDate.TabIndex = 3;
            this.lblToDate.Text = "To Date";
            // 
            // dtpToDate
            // 
            this.dtpToDate.Location = new System.Drawing.Point(542, 67);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(186, 20);
            this.dtpToDate.TabIndex = 2;
            // 
            // lblFromDate
            // 
            this.lblFromDate.AutoSize = true;
            this.lblFromDate.Location = new System.Drawing.Point(468, 29);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(56, 13);
            this.lblFromDate.TabIndex = 1;
            this.lblFromDate.Text = "From Date";
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.Location = new System.Drawing.Point(542, 26);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(186, 20);
            this.dtpFromDate.TabIndex = 0;
            // 
            // frmReportConvertTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 557);
            this.Controls.Add(this.gbxMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReportConvertTool";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Report Convert Tool";
            this.Load += new System.EventHandler(this.frmReportConvertTool_Load);
            this.gbxMain.ResumeLayout(false);
            this.gbxLog.ResumeLayout(false);
            this.gbxLog.PerformLayout();
            this.gbxStatus.ResumeLayout(false);
            this.gbxStatus.PerformLayout();
            this.gbxInputs.ResumeLayout(false);
            this.gbxInputs.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbxMain;
        private System.Windows.Forms.GroupBox gbxLog;
        private System.Windows.Forms.TextBox txbLogs;
        private System.Windows.Forms.GroupBox gbxStatus;
        private System.Windows.Forms.ProgressBar pbrStatus;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.GroupBox gbxInputs;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Label lblToDate;
        private System.Windows.Forms.DateTimePicker dtpToDate;
        private System.Windows.Forms.Label lblFromDate;
        private System.Windows.Forms.DateTimePicker dtpFromDate;
        private System.Windows.Forms.CheckedListBox clstTableList;
        private System.Windows.Forms.CheckBox cbxSelectAll;
    }
}
