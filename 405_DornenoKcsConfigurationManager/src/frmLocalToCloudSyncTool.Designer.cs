namespace Dorneno.Kcs.Configuration.Manager
{
    partial class frmLocalToCloudSyncTool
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
            this.txbKcsInstanceId = new System.Windows.Forms.TextBox();
            this.lblKcsInstanceId = new System.Windows.Forms.Label();
            this.btnCloudTestConnection = new System.Windows.Forms.Button();
            this.txbCloudConnectionString = new System.Windows.Forms.TextBox();
            this.lblConnectionString = new System.Windows.Forms.Label();
            this.btnCacheTestConnection = new System.Windows.Forms.Button();
            this.txbCacheConnectionString = new System.Windows.Forms.TextBox();
            this.lblCacheConnectionString = new System.Windows.Forms.Label();
            this.rbtAuto = new System.Windows.Forms.RadioButton();
            this.rbtManual = new System.Windows.Forms.RadioButton();
            this.lblCnnectionMode = new System.Windows.Forms.Label();
            this.btnNativeTestConnection = new System.Windows.Forms.Button();
            this.txbNativeConnectionString = new System.Windows.Forms.TextBox();
            this.lblNativeConnectionString = new System.Windows.Forms.Label();
            this.cbxDatabaseType = new System.Windows.Forms.ComboBox();
            this.lblDatabaseType = new System.Windows.Forms.Label();
            this.tbpStep2 = new System.Windows.Forms.TabPage();
            this.cbxCache = new System.Windows.Forms.CheckBox();
            this.clstCacheList = new System.Windows.Forms.CheckedListBox();
            this.cbxNative = new System.Windows.Forms.CheckBox();
            this.clstNativeList = new System.Windows.Forms.CheckedListBox();
            this.tbpStep3 = new System.Windows.Forms.TabPage();
            this.btnCancelVerification = new System.Windows.Forms.Button();
            this.lstCompare = new System.Windows.Forms.ListView();
            this.colTable = new System.Windows.Forms.ColumnHeader();
            this.colLocal = new System.Windows.Forms.ColumnHeader();
            this.colCloud = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.tbpStep4 = new System.Windows.Forms.TabPage();
            this.txbFullLogs = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblQueryLogs = new System.Windows.Forms.Label();
            this.lstResult = new System.Windows.Forms.ListView();
            this.colDescription = new System.Windows.Forms.ColumnHeader();
            this.colProgress = new System.Windows.Forms.ColumnHeader();
            this.colResult = new System.Windows.Forms.ColumnHeader();
            this.btnExport = new System.Windows.Forms.Button();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.tbcWizard.SuspendLayout();
            this.tbpStep1.SuspendLayout();
            this.tbpStep2.SuspendLayout();
            this.tbpStep3.SuspendLayout();
            this.tbpStep4.SuspendLayout();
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
            this.lblStepInfo.Text = "Provide database type AND connection strings";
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
            this.tbpStep1.Controls.Add(this.txbKcsInstanceId);
            this.tbpStep1.Controls.Add(this.lblKcsInstanceId);
            this.tbpStep1.Controls.Add(this.btnCloudTestConnection);
            this.tbpStep1.Controls.Add(this.txbCloudConnectionString);
            this.tbpStep1.Controls.Add(this.lblConnectionString);
            this.tbpStep1.Controls.Add(this.btnCacheTestConnection);
            this.tbpStep1.Controls.Add(this.txbCacheConnectionString);
            this.tbpStep1.Controls.Add(this.lblCacheConnectionString);
            this.tbpStep1.Controls.Add(this.rbtAuto);
            this.tbpStep1.Controls.Add(this.rbtManual);
            this.tbpStep1.Controls.Add(this.lblCnnectionMode);
            this.tbpStep1.Controls.Add(this.btnNativeTestConnection);
            this.tbpStep1.Controls.Add(this.txbNativeConnectionString);
            this.tbpStep1.Controls.Add(this.lblNativeConnectionString);
            this.tbpStep1.Controls.Add(this.cbxDatabaseType);
            this.tbpStep1.Controls.Add(this.lblDatabaseType);
            this.tbpStep1.Location = new System.Drawing.Point(4, 25);
            this.tbpStep1.Margin = new System.Windows.Forms.Padding(0);
            this.tbpStep1.Name = "tbpStep1";
            this.tbpStep1.Size = new System.Drawing.Size(1071, 650);
            this.tbpStep1.TabIndex = 3;
            this.tbpStep1.Text = "Step - 2";
            this.tbpStep1.UseVisualStyleBackColor = true;
            // 
            // txbKcsInstanceId
            // 
            this.txbKcsInstanceId.Location = new System.Drawing.Point(133, 332);
            this.txbKcsInstanceId.Name = "txbKcsInstanceId";
            this.txbKcsInstanceId.Size = new System.Drawing.Size(776, 22);
            this.txbKcsInstanceId.TabIndex = 25;
            // 
            // lblKcsInstanceId
            // 
            this.lblKcsInstanceId.AutoSize = true;
            this.lblKcsInstanceId.Location = new System.Drawing.Point(24, 335);
            this.lblKcsInstanceId.Name = "lblKcsInstanceId";
            this.lblKcsInstanceId.Size = new System.Drawing.Size(103, 17);
            this.lblKcsInstanceId.TabIndex = 24;
            this.lblKcsInstanceId.Text = "Kcs Instnace Id";
            // 
            // btnCloudTestConnection
            // 
            this.btnCloudTestConnection.Location = new System.Drawing.Point(937, 400);
            this.btnCloudTestConnection.Margin = new System.Windows.Forms.Padding(4);
            this.btnCloudTestConnection.Name = "btnCloudTestConnection";
            this.btnCloudTestConnection.Size = new System.Drawing.Size(95, 73);
            this.btnCloudTestConnection.TabIndex = 23;
            this.btnCloudTestConnection.Text = "Test Connection";
            this.btnCloudTestConnection.UseVisualStyleBackColor = true;
            this.btnCloudTestConnection.Click += new System.EventHandler(this.btnCloudTestConnection_Click);
            // 
            // txbCloudConnectionString
            // 
            this.txbCloudConnectionString.Location = new System.Drawing.Point(27, 400);
            this.txbCloudConnectionString.Margin = new System.Windows.Forms.Padding(4);
            this.txbCloudConnectionString.Multiline = true;
            this.txbCloudConnectionString.Name = "txbCloudConnectionString";
            this.txbCloudConnectionString.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txbCloudConnectionString.Size = new System.Drawing.Size(902, 73);
            this.txbCloudConnectionString.TabIndex = 22;
            this.txbCloudConnectionString.Text = "DATA SOURCE={SERVER};INITIAL CATALOG={DATABASE};USER ID={USER};PASSWORD={PASSWORD};ENLIST=False;Connection Timeout=30";
            // 
            // lblConnectionString
            // 
            this.lblConnectionString.AutoSize = true;
            this.lblConnectionString.Location = new System.Drawing.Point(23, 380);
            this.lblConnectionString.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblConnectionString.Name = "lblConnectionString";
            this.lblConnectionString.Size = new System.Drawing.Size(164, 17);
            this.lblConnectionString.TabIndex = 21;
            this.lblConnectionString.Text = "Cloud Connection String:";
            // 
            // btnCacheTestConnection
            // 
            this.btnCacheTestConnection.Location = new System.Drawing.Point(938, 230);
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
            this.txbCacheConnectionString.Location = new System.Drawing.Point(28, 230);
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
            this.lblCacheConnectionString.Location = new System.Drawing.Point(24, 210);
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
            // lblCnnectionMode
            // 
            this.lblCnnectionMode.AutoSize = true;
            this.lblCnnectionMode.Location = new System.Drawing.Point(26, 14);
            this.lblCnnectionMode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCnnectionMode.Name = "lblCnnectionMode";
            this.lblCnnectionMode.Size = new System.Drawing.Size(118, 17);
            this.lblCnnectionMode.TabIndex = 15;
            this.lblCnnectionMode.Text = "Connection Mode";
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
            // tbpStep2
            // 
            this.tbpStep2.Controls.Add(this.cbxCache);
            this.tbpStep2.Controls.Add(this.clstCacheList);
            this.tbpStep2.Controls.Add(this.cbxNative);
            this.tbpStep2.Controls.Add(this.clstNativeList);
            this.tbpStep2.Location = new System.Drawing.Point(4, 25);
            this.tbpStep2.Margin = new System.Windows.Forms.Padding(4);
            this.tbpStep2.Name = "tbpStep2";
            this.tbpStep2.Size = new System.Drawing.Size(1071, 650);
            this.tbpStep2.TabIndex = 1;
            this.tbpStep2.Text = "Step - 2";
            this.tbpStep2.UseVisualStyleBackColor = true;
            // 
            // cbxCache
            // 
            this.cbxCache.AutoSize = true;
            this.cbxCache.Checked = true;
            this.cbxCache.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxCache.Location = new System.Drawing.Point(634, 15);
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
            this.clstCacheList.Location = new System.Drawing.Point(634, 43);
            this.clstCacheList.Margin = new System.Windows.Forms.Padding(4);
            this.clstCacheList.Name = "clstCacheList";
            this.clstCacheList.Size = new System.Drawing.Size(373, 472);
            this.clstCacheList.TabIndex = 4;
            // 
            // cbxNative
            // 
            this.cbxNative.AutoSize = true;
            this.cbxNative.Checked = true;
            this.cbxNative.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxNative.Location = new System.Drawing.Point(51, 15);
            this.cbxNative.Margin = new System.Windows.Forms.Padding(4);
            this.cbxNative.Name = "cbxNative";
            this.cbxNative.Size = new System.Drawing.Size(182, 21);
            this.cbxNative.TabIndex = 1;
            this.cbxNative.Text = "Select All (Native Table)";
            this.cbxNative.UseVisualStyleBackColor = true;
            this.cbxNative.CheckedChanged += new System.EventHandler(this.cbxNative_CheckedChanged);
            // 
            // clstNativeList
            // 
            this.clstNativeList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clstNativeList.FormattingEnabled = true;
            this.clstNativeList.Location = new System.Drawing.Point(51, 43);
            this.clstNativeList.Margin = new System.Windows.Forms.Padding(4);
            this.clstNativeList.Name = "clstNativeList";
            this.clstNativeList.Size = new System.Drawing.Size(373, 472);
            this.clstNativeList.TabIndex = 0;
            // 
            // tbpStep3
            // 
            this.tbpStep3.Controls.Add(this.btnCancelVerification);
            this.tbpStep3.Controls.Add(this.lstCompare);
            this.tbpStep3.Location = new System.Drawing.Point(4, 25);
            this.tbpStep3.Name = "tbpStep3";
            this.tbpStep3.Padding = new System.Windows.Forms.Padding(3);
            this.tbpStep3.Size = new System.Drawing.Size(1071, 650);
            this.tbpStep3.TabIndex = 4;
            this.tbpStep3.Text = "Step - 3";
            this.tbpStep3.UseVisualStyleBackColor = true;
            // 
            // btnCancelVerification
            // 
            this.btnCancelVerification.Location = new System.Drawing.Point(939, 7);
            this.btnCancelVerification.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancelVerification.Name = "btnCancelVerification";
            this.btnCancelVerification.Size = new System.Drawing.Size(121, 37);
            this.btnCancelVerification.TabIndex = 4;
            this.btnCancelVerification.Text = "Cancel";
            this.btnCancelVerification.UseVisualStyleBackColor = true;
            this.btnCancelVerification.Click += new System.EventHandler(this.btnCancelVerification_Click);
            // 
            // lstCompare
            // 
            this.lstCompare.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTable,
            this.colLocal,
            this.colCloud,
            this.colStatus});
            this.lstCompare.FullRowSelect = true;
            this.lstCompare.GridLines = true;
            this.lstCompare.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstCompare.HideSelection = false;
            this.lstCompare.Location = new System.Drawing.Point(11, 52);
            this.lstCompare.Margin = new System.Windows.Forms.Padding(4);
            this.lstCompare.Name = "lstCompare";
            this.lstCompare.Size = new System.Drawing.Size(1049, 447);
            this.lstCompare.TabIndex = 1;
            this.lstCompare.UseCompatibleStateImageBehavior = false;
            this.lstCompare.View = System.Windows.Forms.View.Details;
            // 
            // colTable
            // 
            this.colTable.Text = "Table";
            this.colTable.Width = 300;
            // 
            // colLocal
            // 
            this.colLocal.Text = "Local";
            this.colLocal.Width = 125;
            // 
            // colCloud
            // 
            this.colCloud.Text = "Cloud";
            this.colCloud.Width = 125;
            // 
            // colStatus
            // 
            this.colStatus.Text = "Status";
            this.colStatus.Width = 125;
            // 
            // tbpStep4
            // 
            this.tbpStep4.Controls.Add(this.txbFullLogs);
            this.tbpStep4.Controls.Add(this.btnExport);
            this.tbpStep4.Controls.Add(this.btnCancel);
            this.tbpStep4.Controls.Add(this.lblQueryLogs);
            this.tbpStep4.Controls.Add(this.lstResult);
            this.tbpStep4.Location = new System.Drawing.Point(4, 25);
            this.tbpStep4.Margin = new System.Windows.Forms.Padding(4);
            this.tbpStep4.Name = "tbpStep4";
            this.tbpStep4.Size = new System.Drawing.Size(1071, 650);
            this.tbpStep4.TabIndex = 2;
            this.tbpStep4.Text = "Step - 4";
            this.tbpStep4.UseVisualStyleBackColor = true;
            // 
            // txbFullLogs
            // 
            this.txbFullLogs.Location = new System.Drawing.Point(11, 323);
            this.txbFullLogs.Margin = new System.Windows.Forms.Padding(4);
            this.txbFullLogs.Multiline = true;
            this.txbFullLogs.Name = "txbFullLogs";
            this.txbFullLogs.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txbFullLogs.Size = new System.Drawing.Size(1046, 221);
            this.txbFullLogs.TabIndex = 5;
            this.txbFullLogs.WordWrap = false;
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
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(926, 291);
            this.btnExport.Margin = new System.Windows.Forms.Padding(4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(121, 27);
            this.btnExport.TabIndex = 3;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // frmLocalToCloudSyncTool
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
            this.Name = "frmLocalToCloudSyncTool";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Local To Cloud Sync Tool";
            this.pnlBottom.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.tbcWizard.ResumeLayout(false);
            this.tbpStep1.ResumeLayout(false);
            this.tbpStep1.PerformLayout();
            this.tbpStep2.ResumeLayout(false);
            this.tbpStep2.PerformLayout();
            this.tbpStep3.ResumeLayout(false);
            this.tbpStep4.ResumeLayout(false);
            this.tbpStep4.PerformLayout();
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
        private System.Windows.Forms.TabPage tbpStep2;
        private System.Windows.Forms.CheckBox cbxNative;
        private System.Windows.Forms.CheckedListBox clstNativeList;
        private System.Windows.Forms.TabPage tbpStep4;
        private System.Windows.Forms.TabPage tbpStep1;
        private System.Windows.Forms.ListView lstResult;
        private System.Windows.Forms.ColumnHeader colDescription;
        private System.Windows.Forms.ColumnHeader colProgress;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblQueryLogs;
        private System.Windows.Forms.TextBox txbNativeConnectionString;
        private System.Windows.Forms.Label lblNativeConnectionString;
        private System.Windows.Forms.ComboBox cbxDatabaseType;
        private System.Windows.Forms.Label lblDatabaseType;
        private System.Windows.Forms.Button btnNativeTestConnection;
        private System.Windows.Forms.ColumnHeader colResult;
        private System.Windows.Forms.RadioButton rbtAuto;
        private System.Windows.Forms.RadioButton rbtManual;
        private System.Windows.Forms.Label lblCnnectionMode;
        private System.Windows.Forms.Button btnCacheTestConnection;
        private System.Windows.Forms.TextBox txbCacheConnectionString;
        private System.Windows.Forms.Label lblCacheConnectionString;
        private System.Windows.Forms.CheckBox cbxCache;
        private System.Windows.Forms.CheckedListBox clstCacheList;
        private System.Windows.Forms.TextBox txbKcsInstanceId;
        private System.Windows.Forms.Label lblKcsInstanceId;
        private System.Windows.Forms.Button btnCloudTestConnection;
        private System.Windows.Forms.TextBox txbCloudConnectionString;
        private System.Windows.Forms.Label lblConnectionString;
        private System.Windows.Forms.TabPage tbpStep3;
        private System.Windows.Forms.ListView lstCompare;
        private System.Windows.Forms.ColumnHeader colTable;
        private System.Windows.Forms.ColumnHeader colLocal;
        private System.Windows.Forms.ColumnHeader colCloud;
        private System.Windows.Forms.ColumnHeader colStatus;
        private System.Windows.Forms.TextBox txbFullLogs;
        private System.Windows.Forms.Button btnCancelVerification;
        private System.Windows.Forms.Button btnExport;
    }
}
