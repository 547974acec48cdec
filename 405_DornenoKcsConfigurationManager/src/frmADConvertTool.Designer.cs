namespace Dorneno.Kcs.Configuration.Manager
{
    partial class frmADConvertTool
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblStepInfo = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.tbcWizard = new System.Windows.Forms.TabControl();
            this.tbpStep1 = new System.Windows.Forms.TabPage();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.pnlStep1Browse = new System.Windows.Forms.Panel();
            this.lblMappingSign = new System.Windows.Forms.Label();
            this.lblNewColumn = new System.Windows.Forms.Label();
            this.cbxNewColumn = new System.Windows.Forms.ComboBox();
            this.lblOldColumn = new System.Windows.Forms.Label();
            this.cbxOldColumn = new System.Windows.Forms.ComboBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtImportFile = new System.Windows.Forms.TextBox();
            this.lblBrowseTitle = new System.Windows.Forms.Label();
            this.tbpStep2 = new System.Windows.Forms.TabPage();
            this.btnCacheTestConnection = new System.Windows.Forms.Button();
            this.txbCacheConnectionString = new System.Windows.Forms.TextBox();
            this.lblCacheConnectionString = new System.Windows.Forms.Label();
            this.rbtAuto = new System.Windows.Forms.RadioButton();
            this.rbtManual = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.btnReportTestConnection = new System.Windows.Forms.Button();
            this.txbReportConnectionString = new System.Windows.Forms.TextBox();
            this.lblReportConnectionString = new System.Windows.Forms.Label();
            this.btnCdrTestConnection = new System.Windows.Forms.Button();
            this.btnNativeTestConnection = new System.Windows.Forms.Button();
            this.txbCdrConnectionString = new System.Windows.Forms.TextBox();
            this.txbNativeConnectionString = new System.Windows.Forms.TextBox();
            this.lblCdrConnectionString = new System.Windows.Forms.Label();
            this.lblNativeConnectionString = new System.Windows.Forms.Label();
            this.cbxDatabaseType = new System.Windows.Forms.ComboBox();
            this.lblDatabaseType = new System.Windows.Forms.Label();
            this.tbpStep3 = new System.Windows.Forms.TabPage();
            this.cbxCache = new System.Windows.Forms.CheckBox();
            this.clstCacheList = new System.Windows.Forms.CheckedListBox();
            this.cbxReport = new System.Windows.Forms.CheckBox();
            this.clstReportList = new System.Windows.Forms.CheckedListBox();
            this.cbxCdr = new System.Windows.Forms.CheckBox();
            this.cbxNative = new System.Windows.Forms.CheckBox();
            this.clstCdrList = new System.Windows.Forms.CheckedListBox();
            this.clstNativeList = new System.Windows.Forms.CheckedListBox();
            this.tbpStep4 = new System.Windows.Forms.TabPage();
            this.tbcLog = new System.Windows.Forms.TabControl();
            this.tbpFullLog = new System.Windows.Forms.TabPage();
            this.txbFullLogs = new System.Windows.Forms.TextBox();
            this.tbpSuccessQuery = new System.Windows.Forms.TabPage();
            this.txbSuccessQueryLog = new System.Windows.Forms.TextBox();
            this.tbpFailedQuery = new System.Windows.Forms.TabPage();
            this.txbFailedQueryLog = new System.Windows.Forms.TextBox();
            this.tbpErrorLog = new System.Windows.Forms.TabPage();
            this.txbErrorLogs = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblQueryLogs = new System.Windows.Forms.Label();
            this.lstResult = new System.Windows.Forms.ListView();
            this.colDescription = new System.Windows.Forms.ColumnHeader();
            this.colProgress = new System.Windows.Forms.ColumnHeader();
            this.colResult = new System.Windows.Forms.ColumnHeader();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.tbcWizard.SuspendLayout();
            this.tbpStep1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.pnlStep1Browse.SuspendLayout();
            this.tbpStep2.SuspendLayout();
            this.tbpStep3.SuspendLayout();
            this.tbpStep4.SuspendLayout();
            this.tbcLog.SuspendLayout();
            this.tbpFullLog.SuspendLayout();
            this.tbpSuccessQuery.SuspendLayout();
            this.tbpFailedQuery.SuspendLayout();
            this.tbpErrorLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBottom.Controls.Add(this.btnPrevious);
            this.pnlBottom.Controls.Add(this.btnNext);
            this.pnlBottom.Controls.Add(this.btnClose);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 601);
            this.pnlBottom.Margin = new System.Windows.Forms.Padding(4);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1079, 51);
            this.pnlBottom.TabIndex = 1;
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(816, 6);
            this.btnPrevious.Margin = new System.Windows.Forms.Padding(4);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(121, 37);
            this.btnPrevious.TabIndex = 0;
            this.btnPrevious.Text = "<< Previous";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Visible = false;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(944, 6);
            this.btnNext.Margin = new System.Windows.Forms.Padding(4);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(121, 37);
            this.btnNext.TabIndex = 0;
            this.btnNext.Text = "Next >>";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnClose
            // 
            this.btnClose.Enabled = false;
            this.btnClose.Location = new System.Drawing.Point(944, 7);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(121, 37);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Visible = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Title = "Browse";
            // 
            // pnlTop
            // 
            this.pnlTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTop.Controls.Add(this.lblStepInfo);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(4);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1079, 50);
            this.pnlTop.TabIndex = 3;
            // 
            // lblStepInfo
            // 
            this.lblStepInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStepInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStepInfo.Location = new System.Drawing.Point(0, 0);
            this.lblStepInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStepInfo.Name = "lblStepInfo";
            this.lblStepInfo.Size = new System.Drawing.Size(1077, 48);
            this.lblStepInfo.TabIndex = 0;
            this.lblStepInfo.Text = "Choose CSV file to import data in ALDEVIK";
            this.lblStepInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlMain
            // 
            this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlMain.Controls.Add(this.tbcWizard);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 50);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(4);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1079, 551);
            this.pnlMain.TabIndex = 4;
            // 
            // tbcWizard
            // 
            this.tbcWizard.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tbcWizard.Controls.Add(this.tbpStep1);
            this.tbcWizard.Controls.Add(this.tbpStep2);
            this.tbcWizard.Controls.Add(this.tbpStep3);
            this.tbcWizard.Controls.Add(this.tbpStep4);
            this.tbcWizard.Location = new System.Drawing.Point(0, -28);
            this.tbcWizard.Margin = new System.Windows.Forms.Padding(4);
            this.tbcWizard.Name = "tbcWizard";
            this.tbcWizard.Padding = new System.Drawing.Point(0, 0);
            this.tbcWizard.SelectedIndex = 0;
            this.tbcWizard.Size = new System.Drawing.Size(1079, 679);
            this.tbcWizard.TabIndex = 0;
            // 
            // tbpStep1
            // 
            this.tbpStep1.Controls.Add(this.dataGridView);
            this.tbpStep1.Controls.Add(this.pnlStep1Browse);
            this.tbpStep1.Location = new System.Drawing.Point(4, 28);
            this.tbpStep1.Margin = new System.Windows.Forms.Padding(4);
            this.tbpStep1.Name = "tbpStep1";
            this.tbpStep1.Size = new System.Drawing.Size(1071, 647);
            this.tbpStep1.TabIndex = 0;
            this.tbpStep1.Text = "Step - 1";
            this.tbpStep1.UseVisualStyleBackColor = true;
            // 
            // dataGridView
            // 
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Location = new System.Drawing.Point(0, 86);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersWidth = 51;
            this.dataGridView.Size = new System.Drawing.Size(1068, 455);
            this.dataGridView.TabIndex = 1;
            // 
            // pnlStep1Browse
            // 
            this.pnlStep1Browse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlStep1Browse.Controls.Add(this.lblMappingSign);
            this.pnlStep1Browse.Controls.Add(this.lblNewColumn);
            this.pnlStep1Browse.Controls.Add(this.cbxNewColumn);
            this.pnlStep1Browse.Controls.Add(this.lblOldColumn);
            this.pnlStep1Browse.Controls.Add(this.cbxOldColumn);
            this.pnlStep1Browse.Controls.Add(this.btnBrowse);
            this.pnlStep1Browse.Controls.Add(this.txtImportFile);
            this.pnlStep1Browse.Controls.Add(this.lblBrowseTitle);
            this.pnlStep1Browse.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStep1Browse.Location = new System.Drawing.Point(0, 0);
            this.pnlStep1Browse.Margin = new System.Windows.Forms.Padding(4);
            this.pnlStep1Browse.Name = "pnlStep1Browse";
            this.pnlStep1Browse.Size = new System.Drawing.Size(1071, 78);
            this.pnlStep1Browse.TabIndex = 0;
            // 
            // lblMappingSign
            // 
            this.lblMappingSign.AutoSize = true;
            this.lblMappingSign.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMappingSign.Location = new System.Drawing.Point(500, 44);
            this.lblMappingSign.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMappingSign.Name = "lblMappingSign";
            this.lblMappingSign.Size = new System.Drawing.Size(43, 29);
            this.lblMappingSign.TabIndex = 11;
            this.lblMappingSign.Text = ">>";
            // 
            // lblNewColumn
            // 
            this.lblNewColumn.AutoSize = true;
            this.lblNewColumn.Location = new System.Drawing.Point(569, 50);
            this.lblNewColumn.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNewColumn.Name = "lblNewColumn";
            this.lblNewColumn.Size = new System.Drawing.Size(86, 17);
            this.lblNewColumn.TabIndex = 10;
            this.lblNewColumn.Text = "New Column";
            // 
            // cbxNewColumn
            // 
            this.cbxNewColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxNewColumn.FormattingEnabled = true;
            this.cbxNewColumn.Location = new System.Drawing.Point(661, 47);
            this.cbxNewColumn.Margin = new System.Windows.Forms.Padding(4);
            this.cbxNewColumn.Name = "cbxNewColumn";
            this.cbxNewColumn.Size = new System.Drawing.Size(188, 24);
            this.cbxNewColumn.TabIndex = 9;
            // 
            // lblOldColumn
            // 
            this.lblOldColumn.AutoSize = true;
            this.lblOldColumn.Location = new System.Drawing.Point(189, 50);
            this.lblOldColumn.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOldColumn.Name = "lblOldColumn";
            this.lblOldColumn.Size = new System.Drawing.Size(81, 17);
            this.lblOldColumn.TabIndex = 8;
            this.lblOldColumn.Text = "Old Column";
            // 
            // cbxOldColumn
            // 
            this.cbxOldColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOldColumn.FormattingEnabled = true;
            this.cbxOldColumn.Location = new System.Drawing.Point(273, 47);
            this.cbxOldColumn.Margin = new System.Windows.Forms.Padding(4);
            this.cbxOldColumn.Name = "cbxOldColumn";
            this.cbxOldColumn.Size = new System.Drawing.Size(188, 24);
            this.cbxOldColumn.TabIndex = 7;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(953, 14);
            this.btnBrowse.Margin = new System.Windows.Forms.Padding(4);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(100, 28);
            this.btnBrowse.TabIndex = 6;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtImportFile
            // 
            this.txtImportFile.BackColor = System.Drawing.Color.White;
            this.txtImportFile.Location = new System.Drawing.Point(83, 16);
            this.txtImportFile.Margin = new System.Windows.Forms.Padding(4);
            this.txtImportFile.Name = "txtImportFile";
            this.txtImportFile.ReadOnly = true;
            this.txtImportFile.Size = new System.Drawing.Size(861, 22);
            this.txtImportFile.TabIndex = 5;
            // 
            // lblBrowseTitle
            // 
            this.lblBrowseTitle.AutoSize = true;
            this.lblBrowseTitle.Location = new System.Drawing.Point(12, 20);
            this.lblBrowseTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBrowseTitle.Name = "lblBrowseTitle";
            this.lblBrowseTitle.Size = new System.Drawing.Size(71, 17);
            this.lblBrowseTitle.TabIndex = 4;
            this.lblBrowseTitle.Text = "File Name";
            // 
            // tbpStep2
            // 
            this.tbpStep2.Controls.Add(this.btnCacheTestConnection);
            this.tbpStep2.Controls.Add(this.txbCacheConnectionString);
            this.tbpStep2.Controls.Add(this.lblCacheConnectionString);
            this.tbpStep2.Controls.Add(this.rbtAuto);
            this.tbpStep2.Controls.Add(this.rbtManual);
            this.tbpStep2.Controls.Add(this.label4);
            this.tbpStep2.Controls.Add(this.btnReportTestConnection);
            this.tbpStep2.Controls.Add(this.txbReportConnectionString);
            this.tbpStep2.Controls.Add(this.lblReportConnectionString);
            this.tbpStep2.Controls.Add(this.btnCdrTestConnection);
            this.tbpStep2.Controls.Add(this.btnNativeTestConnection);
            this.tbpStep2.Controls.Add(this.txbCdrConnectionString);
            this.tbpStep2.Controls.Add(this.txbNativeConnectionString);
            this.tbpStep2.Controls.Add(this.lblCdrConnectionString);
            this.tbpStep2.Controls.Add(this.lblNativeConnectionString);
            this.tbpStep2.Controls.Add(this.cbxDatabaseType);
            this.tbpStep2.Controls.Add(this.lblDatabaseType);
            this.tbpStep2.Location = new System.Drawing.Point(4, 28);
            this.tbpStep2.Margin = new System.Windows.Forms.Padding(0);
            this.tbpStep2.Name = "tbpStep2";
            this.tbpStep2.Size = new System.Drawing.Size(1071, 647);
            this.tbpStep2.TabIndex = 3;
            this.tbpStep2.Text = "Step - 2";
            this.tbpStep2.UseVisualStyleBackColor = true;
            // 
            // btnCacheTestConnection
            // 
            this.btnCacheTestConnection.Location = new System.Drawing.Point(938, 419);
            this.btnCacheTestConnection.Margin = new System.Windows.Forms.Padding(4);
            this.btnCacheTestConnection.Name = "btnCacheTestConnection";
            this.btnCacheTestConnection.Size = new System.Drawing.Size(108, 73);
            this.btnCacheTestConnection.TabIndex = 20;
            this.btnCacheTestConnection.Text = "Test Connection";
            this.btnCacheTestConnection.UseVisualStyleBackColor = true;
            this.btnCacheTestConnection.Click += new System.EventHandler(this.btnCacheTestConnection_Click);
            // 
            // txbCacheConnectionString
            // 
            this.txbCacheConnectionString.Location = new System.Drawing.Point(28, 419);
            this.txbCacheConnectionString.Margin = new System.Windows.Forms.Padding(4);
            this.txbCacheConnectionString.Multiline = true;
            this.txbCacheConnectionString.Name = "txbCacheConnectionString";
            this.txbCacheConnectionString.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txbCacheConnectionString.Size = new System.Drawing.Size(902, 73);
            this.txbCacheConnectionString.TabIndex = 19;
            // 
            // lblCacheConnectionString
            // 
            this.lblCacheConnectionString.AutoSize = true;
            this.lblCacheConnectionString.Location = new System.Drawing.Point(24, 399);
            this.lblCacheConnectionString.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCacheConnectionString.Name = "lblCacheConnectionString";
            this.lblCacheConnectionString.Size = new System.Drawing.Size(168, 17);
            this.lblCacheConnectionString.TabIndex = 18;
            this.lblCacheConnectionString.Text = "Cache Connection String:";
            // 
            // rbtAuto
            // 
            this.rbtAuto.AutoSize = true;
            this.rbtAuto.Location = new System.Drawing.Point(260, 15);
            this.rbtAuto.Name = "rbtAuto";
            this.rbtAuto.Size = new System.Drawing.Size(58, 21);
            this.rbtAuto.TabIndex = 17;
            this.rbtAuto.Text = "Auto";
            this.rbtAuto.UseVisualStyleBackColor = true;
            this.rbtAuto.CheckedChanged += new System.EventHandler(this.rbtAuto_CheckedChanged);
            // 
            // rbtManual
            // 
            this.rbtManual.AutoSize = true;
            this.rbtManual.Checked = true;
            this.rbtManual.Location = new System.Drawing.Point(167, 15);
            this.rbtManual.Name = "rbtManual";
            this.rbtManual.Size = new System.Drawing.Size(75, 21);
            this.rbtManual.TabIndex = 16;
            this.rbtManual.TabStop = true;
            this.rbtManual.Text = "Manual";
            this.rbtManual.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(26, 14);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(118, 17);
            this.label4.TabIndex = 15;
            this.label4.Text = "Connection Mode";
            // 
            // btnReportTestConnection
            // 
            this.btnReportTestConnection.Location = new System.Drawing.Point(939, 320);
            this.btnReportTestConnection.Margin = new System.Windows.Forms.Padding(4);
            this.btnReportTestConnection.Name = "btnReportTestConnection";
            this.btnReportTestConnection.Size = new System.Drawing.Size(108, 73);
            this.btnReportTestConnection.TabIndex = 7;
            this.btnReportTestConnection.Text = "Test Connection";
            this.btnReportTestConnection.UseVisualStyleBackColor = true;
            this.btnReportTestConnection.Click += new System.EventHandler(this.btnReportTestConnection_Click);
            // 
            // txbReportConnectionString
            // 
            this.txbReportConnectionString.Location = new System.Drawing.Point(29, 320);
            this.txbReportConnectionString.Margin = new System.Windows.Forms.Padding(4);
            this.txbReportConnectionString.Multiline = true;
            this.txbReportConnectionString.Name = "txbReportConnectionString";
            this.txbReportConnectionString.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txbReportConnectionString.Size = new System.Drawing.Size(902, 73);
            this.txbReportConnectionString.TabIndex = 6;
            // 
            // lblReportConnectionString
            // 
            this.lblReportConnectionString.AutoSize = true;
            this.lblReportConnectionString.Location = new System.Drawing.Point(25, 300);
            this.lblReportConnectionString.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblReportConnectionString.Name = "lblReportConnectionString";
            this.lblReportConnectionString.Size = new System.Drawing.Size(171, 17);
            this.lblReportConnectionString.TabIndex = 5;
            this.lblReportConnectionString.Text = "Report Connection String:";
            // 
            // btnCdrTestConnection
            // 
            this.btnCdrTestConnection.Location = new System.Drawing.Point(939, 221);
            this.btnCdrTestConnection.Margin = new System.Windows.Forms.Padding(4);
            this.btnCdrTestConnection.Name = "btnCdrTestConnection";
            this.btnCdrTestConnection.Size = new System.Drawing.Size(108, 73);
            this.btnCdrTestConnection.TabIndex = 4;
            this.btnCdrTestConnection.Text = "Test Connection";
            this.btnCdrTestConnection.UseVisualStyleBackColor = true;
            this.btnCdrTestConnection.Click += new System.EventHandler(this.btnCdrTestConnection_Click);
            // 
            // btnNativeTestConnection
            // 
            this.btnNativeTestConnection.Location = new System.Drawing.Point(939, 122);
            this.btnNativeTestConnection.Margin = new System.Windows.Forms.Padding(4);
            this.btnNativeTestConnection.Name = "btnNativeTestConnection";
            this.btnNativeTestConnection.Size = new System.Drawing.Size(95, 73);
            this.btnNativeTestConnection.TabIndex = 4;
            this.btnNativeTestConnection.Text = "Test Connection";
            this.btnNativeTestConnection.UseVisualStyleBackColor = true;
            this.btnNativeTestConnection.Click += new System.EventHandler(this.btnNativeTestConnection_Click);
            // 
            // txbCdrConnectionString
            // 
            this.txbCdrConnectionString.Location = new System.Drawing.Point(29, 221);
            this.txbCdrConnectionString.Margin = new System.Windows.Forms.Padding(4);
            this.txbCdrConnectionString.Multiline = true;
            this.txbCdrConnectionString.Name = "txbCdrConnectionString";
            this.txbCdrConnectionString.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txbCdrConnectionString.Size = new System.Drawing.Size(902, 73);
            this.txbCdrConnectionString.TabIndex = 3;
            // 
            // txbNativeConnectionString
            // 
            this.txbNativeConnectionString.Location = new System.Drawing.Point(29, 122);
            this.txbNativeConnectionString.Margin = new System.Windows.Forms.Padding(4);
            this.txbNativeConnectionString.Multiline = true;
            this.txbNativeConnectionString.Name = "txbNativeConnectionString";
            this.txbNativeConnectionString.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txbNativeConnectionString.Size = new System.Drawing.Size(902, 73);
            this.txbNativeConnectionString.TabIndex = 3;
            // 
            // lblCdrConnectionString
            // 
            this.lblCdrConnectionString.AutoSize = true;
            this.lblCdrConnectionString.Location = new System.Drawing.Point(25, 201);
            this.lblCdrConnectionString.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCdrConnectionString.Name = "lblCdrConnectionString";
            this.lblCdrConnectionString.Size = new System.Drawing.Size(150, 17);
            this.lblCdrConnectionString.TabIndex = 2;
            this.lblCdrConnectionString.Text = "Cdr Connection String:";
            // 
            // lblNativeConnectionString
            // 
            this.lblNativeConnectionString.AutoSize = true;
            this.lblNativeConnectionString.Location = new System.Drawing.Point(25, 102);
            this.lblNativeConnectionString.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNativeConnectionString.Name = "lblNativeConnectionString";
            this.lblNativeConnectionString.Size = new System.Drawing.Size(168, 17);
            this.lblNativeConnectionString.TabIndex = 2;
            this.lblNativeConnectionString.Text = "Native Connection String:";
            // 
            // cbxDatabaseType
            // 
            this.cbxDatabaseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDatabaseType.FormattingEnabled = true;
            this.cbxDatabaseType.Items.AddRange(new object[] {
            "SQL Server",
            "My SQL",
            "Oracle"});
            this.cbxDatabaseType.Location = new System.Drawing.Point(167, 52);
            this.cbxDatabaseType.Margin = new System.Windows.Forms.Padding(4);
            this.cbxDatabaseType.Name = "cbxDatabaseType";
            this.cbxDatabaseType.Size = new System.Drawing.Size(865, 24);
            this.cbxDatabaseType.TabIndex = 1;
            // 
            // lblDatabaseType
            // 
            this.lblDatabaseType.AutoSize = true;
            this.lblDatabaseType.Location = new System.Drawing.Point(25, 55);
            this.lblDatabaseType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDatabaseType.Name = "lblDatabaseType";
            this.lblDatabaseType.Size = new System.Drawing.Size(105, 17);
            this.lblDatabaseType.TabIndex = 0;
            this.lblDatabaseType.Text = "Database Type";
            // 
            // tbpStep3
            // 
            this.tbpStep3.Controls.Add(this.cbxCache);
            this.tbpStep3.Controls.Add(this.clstCacheList);
            this.tbpStep3.Controls.Add(this.cbxReport);
            this.tbpStep3.Controls.Add(this.clstReportList);
            this.tbpStep3.Controls.Add(this.cbxCdr);
            this.tbpStep3.Controls.Add(this.cbxNative);
            this.tbpStep3.Controls.Add(this.clstCdrList);
            this.tbpStep3.Controls.Add(this.clstNativeList);
            this.tbpStep3.Location = new System.Drawing.Point(4, 28);
            this.tbpStep3.Margin = new System.Windows.Forms.Padding(4);
            this.tbpStep3.Name = "tbpStep3";
            this.tbpStep3.Size = new System.Drawing.Size(1071, 647);
            this.tbpStep3.TabIndex = 1;
            this.tbpStep3.Text = "Step - 3";
            this.tbpStep3.UseVisualStyleBackColor = true;
            // 
            // cbxCache
            // 
            this.cbxCache.AutoSize = true;
            this.cbxCache.Checked = true;
            this.cbxCache.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxCache.Location = new System.Drawing.Point(813, 15);
            this.cbxCache.Margin = new System.Windows.Forms.Padding(4);
            this.cbxCache.Name = "cbxCache";
            this.cbxCache.Size = new System.Drawing.Size(182, 21);
            this.cbxCache.TabIndex = 5;
            this.cbxCache.Text = "Select All (Cache Table)";
            this.cbxCache.UseVisualStyleBackColor = true;
            this.cbxCache.CheckedChanged += new System.EventHandler(this.cbxCache_CheckedChanged);
            // 
            // clstCacheList
            // 
            this.clstCacheList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clstCacheList.FormattingEnabled = true;
            this.clstCacheList.Location = new System.Drawing.Point(813, 43);
            this.clstCacheList.Margin = new System.Windows.Forms.Padding(4);
            this.clstCacheList.Name = "clstCacheList";
            this.clstCacheList.Size = new System.Drawing.Size(247, 472);
            this.clstCacheList.TabIndex = 4;
            // 
            // cbxReport
            // 
            this.cbxReport.AutoSize = true;
            this.cbxReport.Checked = true;
            this.cbxReport.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxReport.Location = new System.Drawing.Point(546, 15);
            this.cbxReport.Margin = new System.Windows.Forms.Padding(4);
            this.cbxReport.Name = "cbxReport";
            this.cbxReport.Size = new System.Drawing.Size(185, 21);
            this.cbxReport.TabIndex = 3;
            this.cbxReport.Text = "Select All (Report Table)";
            this.cbxReport.UseVisualStyleBackColor = true;
            this.cbxReport.CheckedChanged += new System.EventHandler(this.cbxReport_CheckedChanged);
            // 
            // clstReportList
            // 
            this.clstReportList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clstReportList.FormattingEnabled = true;
            this.clstReportList.Location = new System.Drawing.Point(546, 43);
            this.clstReportList.Margin = new System.Windows.Forms.Padding(4);
            this.clstReportList.Name = "clstReportList";
            this.clstReportList.Size = new System.Drawing.Size(247, 472);
            this.clstReportList.TabIndex = 2;
            // 
            // cbxCdr
            // 
            this.cbxCdr.AutoSize = true;
            this.cbxCdr.Checked = true;
            this.cbxCdr.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxCdr.Location = new System.Drawing.Point(277, 15);
            this.cbxCdr.Margin = new System.Windows.Forms.Padding(4);
            this.cbxCdr.Name = "cbxCdr";
            this.cbxCdr.Size = new System.Drawing.Size(164, 21);
            this.cbxCdr.TabIndex = 1;
            this.cbxCdr.Text = "Select All (Cdr Table)";
            this.cbxCdr.UseVisualStyleBackColor = true;
            this.cbxCdr.CheckedChanged += new System.EventHandler(this.cbxCdr_CheckedChanged);
            // 
            // cbxNative
            // 
            this.cbxNative.AutoSize = true;
            this.cbxNative.Checked = true;
            this.cbxNative.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxNative.Location = new System.Drawing.Point(8, 15);
            this.cbxNative.Margin = new System.Windows.Forms.Padding(4);
            this.cbxNative.Name = "cbxNative";
            this.cbxNative.Size = new System.Drawing.Size(182, 21);
            this.cbxNative.TabIndex = 1;
            this.cbxNative.Text = "Select All (Native Table)";
            this.cbxNative.UseVisualStyleBackColor = true;
            this.cbxNative.CheckedChanged += new System.EventHandler(this.cbxNative_CheckedChanged);
            // 
            // clstCdrList
            // 
            this.clstCdrList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clstCdrList.FormattingEnabled = true;
            this.clstCdrList.Location = new System.Drawing.Point(277, 43);
            this.clstCdrList.Margin = new System.Windows.Forms.Padding(4);
            this.clstCdrList.Name = "clstCdrList";
            this.clstCdrList.Size = new System.Drawing.Size(247, 472);
            this.clstCdrList.TabIndex = 0;
            // 
            // clstNativeList
            // 
            this.clstNativeList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clstNativeList.FormattingEnabled = true;
            this.clstNativeList.Location = new System.Drawing.Point(8, 43);
            this.clstNativeList.Margin = new System.Windows.Forms.Padding(4);
            this.clstNativeList.Name = "clstNativeList";
            this.clstNativeList.Size = new System.Drawing.Size(247, 472);
            this.clstNativeList.TabIndex = 0;
            // 
            // tbpStep4
            // 
            this.tbpStep4.Controls.Add(this.tbcLog);
            this.tbpStep4.Controls.Add(this.btnCancel);
            this.tbpStep4.Controls.Add(this.lblQueryLogs);
            this.tbpStep4.Controls.Add(this.lstResult);
            this.tbpStep4.Location = new System.Drawing.Point(4, 28);
            this.tbpStep4.Margin = new System.Windows.Forms.Padding(4);
            this.tbpStep4.Name = "tbpStep4";
            this.tbpStep4.Size = new System.Drawing.Size(1071, 647);
            this.tbpStep4.TabIndex = 2;
            this.tbpStep4.Text = "Step - 4";
            this.tbpStep4.UseVisualStyleBackColor = true;
            // 
            // tbcLog
            // 
            this.tbcLog.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tbcLog.Controls.Add(this.tbpFullLog);
            this.tbcLog.Controls.Add(this.tbpSuccessQuery);
            this.tbcLog.Controls.Add(this.tbpFailedQuery);
            this.tbcLog.Controls.Add(this.tbpErrorLog);
            this.tbcLog.Location = new System.Drawing.Point(12, 318);
            this.tbcLog.Margin = new System.Windows.Forms.Padding(4);
            this.tbcLog.Name = "tbcLog";
            this.tbcLog.SelectedIndex = 0;
            this.tbcLog.Size = new System.Drawing.Size(1052, 220);
            this.tbcLog.TabIndex = 4;
            // 
            // tbpFullLog
            // 
            this.tbpFullLog.Controls.Add(this.txbFullLogs);
            this.tbpFullLog.Location = new System.Drawing.Point(4, 28);
            this.tbpFullLog.Margin = new System.Windows.Forms.Padding(4);
            this.tbpFullLog.Name = "tbpFullLog";
            this.tbpFullLog.Padding = new System.Windows.Forms.Padding(4);
            this.tbpFullLog.Size = new System.Drawing.Size(1044, 188);
            this.tbpFullLog.TabIndex = 0;
            this.tbpFullLog.Text = "Full Logs";
            this.tbpFullLog.UseVisualStyleBackColor = true;
            // 
            // txbFullLogs
            // 
            this.txbFullLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txbFullLogs.Location = new System.Drawing.Point(4, 4);
            this.txbFullLogs.Margin = new System.Windows.Forms.Padding(4);
            this.txbFullLogs.Multiline = true;
            this.txbFullLogs.Name = "txbFullLogs";
            this.txbFullLogs.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txbFullLogs.Size = new System.Drawing.Size(1036, 180);
            this.txbFullLogs.TabIndex = 4;
            this.txbFullLogs.WordWrap = false;
            // 
            // tbpSuccessQuery
            // 
            this.tbpSuccessQuery.Controls.Add(this.txbSuccessQueryLog);
            this.tbpSuccessQuery.Location = new System.Drawing.Point(4, 28);
            this.tbpSuccessQuery.Margin = new System.Windows.Forms.Padding(4);
            this.tbpSuccessQuery.Name = "tbpSuccessQuery";
            this.tbpSuccessQuery.Padding = new System.Windows.Forms.Padding(4);
            this.tbpSuccessQuery.Size = new System.Drawing.Size(1044, 188);
            this.tbpSuccessQuery.TabIndex = 1;
            this.tbpSuccessQuery.Text = "Success Query";
            this.tbpSuccessQuery.UseVisualStyleBackColor = true;
            // 
            // txbSuccessQueryLog
            // 
            this.txbSuccessQueryLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txbSuccessQueryLog.Location = new System.Drawing.Point(4, 4);
            this.txbSuccessQueryLog.Margin = new System.Windows.Forms.Padding(4);
            this.txbSuccessQueryLog.Multiline = true;
            this.txbSuccessQueryLog.Name = "txbSuccessQueryLog";
            this.txbSuccessQueryLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txbSuccessQueryLog.Size = new System.Drawing.Size(1036, 180);
            this.txbSuccessQueryLog.TabIndex = 4;
            this.txbSuccessQueryLog.WordWrap = false;
            // 
            // tbpFailedQuery
            // 
            this.tbpFailedQuery.Controls.Add(this.txbFailedQueryLog);
            this.tbpFailedQuery.Location = new System.Drawing.Point(4, 28);
            this.tbpFailedQuery.Margin = new System.Windows.Forms.Padding(4);
            this.tbpFailedQuery.Name = "tbpFailedQuery";
            this.tbpFailedQuery.Padding = new System.Windows.Forms.Padding(4);
            this.tbpFailedQuery.Size = new System.Drawing.Size(1044, 188);
            this.tbpFailedQuery.TabIndex = 2;
            this.tbpFailedQuery.Text = "Failed Query";
            this.tbpFailedQuery.UseVisualStyleBackColor = true;
            // 
            // txbFailedQueryLog
            // 
            this.txbFailedQueryLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txbFailedQueryLog.Location = new System.Drawing.Point(4, 4);
            this.txbFailedQueryLog.Margin = new System.Windows.Forms.Padding(4);
            this.txbFailedQueryLog.Multiline = true;
            this.txbFailedQueryLog.Name = "txbFailedQueryLog";
            this.txbFailedQueryLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txbFailedQueryLog.Size = new System.Drawing.Size(1036, 180);
            this.txbFailedQueryLog.TabIndex = 4;
            this.txbFailedQueryLog.WordWrap = false;
            // 
            // tbpErrorLog
            // 
            this.tbpErrorLog.Controls.Add(this.txbErrorLogs);
            this.tbpErrorLog.Location = new System.Drawing.Point(4, 28);
            this.tbpErrorLog.Margin = new System.Windows.Forms.Padding(4);
            this.tbpErrorLog.Name = "tbpErrorLog";
            this.tbpErrorLog.Padding = new System.Windows.Forms.Padding(4);
            this.tbpErrorLog.Size = new System.Drawing.Size(1044, 188);
            this.tbpErrorLog.TabIndex = 3;
            this.tbpErrorLog.Text = "Error Logs";
            this.tbpErrorLog.UseVisualStyleBackColor = true;
            // 
            // txbErrorLogs
            // 
            this.txbErrorLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txbErrorLogs.Location = new System.Drawing.Point(4, 4);
            this.txbErrorLogs.Margin = new System.Windows.Forms.Padding(4);
            this.txbErrorLogs.Multiline = true;
            this.txbErrorLogs.Name = "txbErrorLogs";
            this.txbErrorLogs.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txbErrorLogs.Size = new System.Drawing.Size(1036, 180);
            this.txbErrorLogs.TabIndex = 5;
            this.txbErrorLogs.WordWrap = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(937, 4);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(121, 37);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblQueryLogs
            // 
            this.lblQueryLogs.AutoSize = true;
            this.lblQueryLogs.Location = new System.Drawing.Point(8, 298);
            this.lblQueryLogs.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblQueryLogs.Name = "lblQueryLogs";
            this.lblQueryLogs.Size = new System.Drawing.Size(43, 17);
            this.lblQueryLogs.TabIndex = 2;
            this.lblQueryLogs.Text = "Logs:";
            // 
            // lstResult
            // 
            this.lstResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDescription,
            this.colProgress,
            this.colResult});
            this.lstResult.FullRowSelect = true;
            this.lstResult.GridLines = true;
            this.lstResult.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstResult.HideSelection = false;
            this.lstResult.Location = new System.Drawing.Point(8, 44);
            this.lstResult.Margin = new System.Windows.Forms.Padding(4);
            this.lstResult.Name = "lstResult";
            this.lstResult.Size = new System.Drawing.Size(1049, 243);
            this.lstResult.TabIndex = 0;
            this.lstResult.UseCompatibleStateImageBehavior = false;
            this.lstResult.View = System.Windows.Forms.View.Details;
            // 
            // colDescription
            // 
            this.colDescription.Text = "Description";
            this.colDescription.Width = 495;
            // 
            // colProgress
            // 
            this.colProgress.Text = "Progress";
            this.colProgress.Width = 135;
            // 
            // colResult
            // 
            this.colResult.Text = "Result";
            this.colResult.Width = 135;
            // 
            // frmADConvertTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1079, 652);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmADConvertTool";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Local - AD to AD Convert Tool (User)";
            this.pnlBottom.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.tbcWizard.ResumeLayout(false);
            this.tbpStep1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.pnlStep1Browse.ResumeLayout(false);
            this.pnlStep1Browse.PerformLayout();
            this.tbpStep2.ResumeLayout(false);
            this.tbpStep2.PerformLayout();
            this.tbpStep3.ResumeLayout(false);
            this.tbpStep3.PerformLayout();
            this.tbpStep4.ResumeLayout(false);
            this.tbpStep4.PerformLayout();
            this.tbcLog.ResumeLayout(false);
            this.tbpFullLog.ResumeLayout(false);
            this.tbpFullLog.PerformLayout();
            this.tbpSuccessQuery.ResumeLayout(false);
            this.tbpSuccessQuery.PerformLayout();
            this.tbpFailedQuery.ResumeLayout(false);
            this.tbpFailedQuery.PerformLayout();
            this.tbpErrorLog.ResumeLayout(false);
            this.tbpErrorLog.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblStepInfo;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.TabControl tbcWizard;
        private System.Windows.Forms.TabPage tbpStep1;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.Panel pnlStep1Browse;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox txtImportFile;
        private System.Windows.Forms.Label lblBrowseTitle;
        private System.Windows.Forms.TabPage tbpStep3;
        private System.Windows.Forms.CheckBox cbxCdr;
        private System.Windows.Forms.CheckBox cbxNative;
        private System.Windows.Forms.CheckedListBox clstCdrList;
        private System.Windows.Forms.CheckedListBox clstNativeList;
        private System.Windows.Forms.TabPage tbpStep4;
        private System.Windows.Forms.TabPage tbpStep2;
        private System.Windows.Forms.ListView lstResult;
        private System.Windows.Forms.ColumnHeader colDescription;
        private System.Windows.Forms.ColumnHeader colProgress;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TabControl tbcLog;
        private System.Windows.Forms.TabPage tbpFullLog;
        private System.Windows.Forms.TextBox txbFullLogs;
        private System.Windows.Forms.TabPage tbpSuccessQuery;
        private System.Windows.Forms.TextBox txbSuccessQueryLog;
        private System.Windows.Forms.TabPage tbpFailedQuery;
        private System.Windows.Forms.TextBox txbFailedQueryLog;
        private System.Windows.Forms.Label lblQueryLogs;
        private System.Windows.Forms.TextBox txbNativeConnectionString;
        private System.Windows.Forms.Label lblNativeConnectionString;
        private System.Windows.Forms.ComboBox cbxDatabaseType;
        private System.Windows.Forms.Label lblDatabaseType;
        private System.Windows.Forms.Button btnNativeTestConnection;
        private System.Windows.Forms.TextBox txbCdrConnectionString;
        private System.Windows.Forms.Label lblCdrConnectionString;
        private System.Windows.Forms.Button btnCdrTestConnection;
        private System.Windows.Forms.ColumnHeader colResult;
        private System.Windows.Forms.TabPage tbpErrorLog;
        private System.Windows.Forms.TextBox txbErrorLogs;
        private System.Windows.Forms.CheckBox cbxReport;
        private System.Windows.Forms.CheckedListBox clstReportList;
        private System.Windows.Forms.Button btnReportTestConnection;
        private System.Windows.Forms.TextBox txbReportConnectionString;
        private System.Windows.Forms.Label lblReportConnectionString;
        private System.Windows.Forms.Label lblNewColumn;
        private System.Windows.Forms.ComboBox cbxNewColumn;
        private System.Windows.Forms.Label lblOldColumn;
        private System.Windows.Forms.ComboBox cbxOldColumn;
        private System.Windows.Forms.Label lblMappingSign;
        private System.Windows.Forms.RadioButton rbtAuto;
        private System.Windows.Forms.RadioButton rbtManual;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnCacheTestConnection;
        private System.Windows.Forms.TextBox txbCacheConnectionString;
        private System.Windows.Forms.Label lblCacheConnectionString;
        private System.Windows.Forms.CheckBox cbxCache;
        private System.Windows.Forms.CheckedListBox clstCacheList;
    }
}
