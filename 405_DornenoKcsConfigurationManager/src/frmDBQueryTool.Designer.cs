namespace Dorneno.Kcs.Configuration.Manager
{
    partial class frmDBQueryTool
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
            this.tbpContactHistory = new System.Windows.Forms.TabPage();
            this.gbxResult = new System.Windows.Forms.GroupBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lvContactHistory = new System.Windows.Forms.ListView();
            this.colId = new System.Windows.Forms.ColumnHeader();
            this.colQuestion = new System.Windows.Forms.ColumnHeader();
            this.colAnswer = new System.Windows.Forms.ColumnHeader();
            this.colContactType = new System.Windows.Forms.ColumnHeader();
            this.colContactSource = new System.Windows.Forms.ColumnHeader();
            this.colStartDate = new System.Windows.Forms.ColumnHeader();
            this.colEndDate = new System.Windows.Forms.ColumnHeader();
            this.colCustomer = new System.Windows.Forms.ColumnHeader();
            this.cbxSelectAll = new System.Windows.Forms.CheckBox();
            this.gbxCriteria = new System.Windows.Forms.GroupBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.ckbContactSource = new System.Windows.Forms.CheckBox();
            this.ckbContactType = new System.Windows.Forms.CheckBox();
            this.cbxContactSource = new System.Windows.Forms.ComboBox();
            this.lblContactSource = new System.Windows.Forms.Label();
            this.cbxContactType = new System.Windows.Forms.ComboBox();
            this.lblContactType = new System.Windows.Forms.Label();
            this.lblToDate = new System.Windows.Forms.Label();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.tblDBQueryTool = new System.Windows.Forms.TabControl();
            this.lblQuestion = new System.Windows.Forms.Label();
            this.lblAnswer = new System.Windows.Forms.Label();
            this.txbQuestion = new System.Windows.Forms.TextBox();
            this.txbAnswer = new System.Windows.Forms.TextBox();
            this.tbpContactHistory.SuspendLayout();
            this.gbxResult.SuspendLayout();
            this.gbxCriteria.SuspendLayout();
            this.tblDBQueryTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbpContactHistory
            // 
            this.tbpContactHistory.BackColor = System.Drawing.SystemColors.Control;
            this.tbpContactHistory.Controls.Add(this.gbxResult);
            this.tbpContactHistory.Controls.Add(this.gbxCriteria);
            this.tbpContactHistory.Location = new System.Drawing.Point(4, 22);
            this.tbpContactHistory.Name = "tbpContactHistory";
            this.tbpContactHistory.Padding = new System.Windows.Forms.Padding(3);
            this.tbpContactHistory.Size = new System.Drawing.Size(873, 462);
            this.tbpContactHistory.TabIndex = 0;
            this.tbpContactHistory.Text = "Contact History";
            // 
            // gbxResult
            // 
            this.gbxResult.Controls.Add(this.btnDelete);
            this.gbxResult.Controls.Add(this.lvContactHistory);
            this.gbxResult.Controls.Add(this.cbxSelectAll);
            this.gbxResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxResult.Location = new System.Drawing.Point(3, 77);
            this.gbxResult.Name = "gbxResult";
            this.gbxResult.Size = new System.Drawing.Size(867, 382);
            this.gbxResult.TabIndex = 1;
            this.gbxResult.TabStop = false;
            this.gbxResult.Text = "Result";
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(715, 11);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(146, 29);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "Delete Selected";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lvContactHistory
            // 
            this.lvContactHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colId,
            this.colQuestion,
            this.colAnswer,
            this.colContactType,
            this.colContactSource,
            this.colStartDate,
            this.colEndDate,
            this.colCustomer});
            this.lvContactHistory.FullRowSelect = true;
            this.lvContactHistory.GridLines = true;
            this.lvContactHistory.HideSelection = false;
            this.lvContactHistory.Location = new System.Drawing.Point(3, 46);
            this.lvContactHistory.MultiSelect = false;
            this.lvContactHistory.Name = "lvContactHistory";
            this.lvContactHistory.Size = new System.Drawing.Size(858, 333);
            this.lvContactHistory.TabIndex = 2;
            this.lvContactHistory.UseCompatibleStateImageBehavior = false;
            this.lvContactHistory.View = System.Windows.Forms.View.Details;
            this.lvContactHistory.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvContactHistory_ColumnClick);
            // 
            // colId
            // 
            this.colId.Text = "#";
            this.colId.Width = 30;
            // 
            // colQuestion
            // 
            this.colQuestion.Text = "Question";
            this.colQuestion.Width = 150;
            // 
            // colAnswer
            // 
            this.colAnswer.Text = "Answer";
            this.colAnswer.Width = 150;
            // 
            // colContactType
            // 
            this.colContactType.Text = "Contact Type";
            this.colContactType.Width = 80;
            // 
            // colContactSource
            // 
            this.colContactSource.Text = "Contact Source";
            this.colContactSource.Width = 80;
            // 
            // colStartDate
            // 
            this.colStartDate.Text = "Start Date";
            this.colStartDate.Width = 120;
            // 
            // colEndDate
            // 
            this.colEndDate.Text = "End Date";
            this.colEndDate.Width = 120;
            // 
            // colCustomer
            // 
            this.colCustomer.Text = "Customer";
            this.colCustomer.Width = 100;
            // 
            // cbxSelectAll
            // 
            this.cbxSelectAll.AutoSize = true;
            this.cbxSelectAll.Location = new System.Drawing.Point(9, 23);
            this.cbxSelectAll.Name = "cbxSelectAll";
            this.cbxSelectAll.Size = new System.Drawing.Size(70, 17);
            this.cbxSelectAll.TabIndex = 0;
            this.cbxSelectAll.Text = "Select All";
            this.cbxSelectAll.UseVisualStyleBackColor = true;
            this.cbxSelectAll.CheckedChanged += new System.EventHandler(this.cbxSelectAll_CheckedChanged);
            // 
            // gbxCriteria
            // 
            this.gbxCriteria.Controls.Add(this.txbAnswer);
            this.gbxCriteria.Controls.Add(this.txbQuestion);
            this.gbxCriteria.Controls.Add(this.btnSearch);
            this.gbxCriteria.Controls.Add(this.ckbContactSource);
            this.gbxCriteria.Controls.Add(this.ckbContactType);
            this.gbxCriteria.Controls.Add(this.cbxContactSource);
            this.gbxCriteria.Controls.Add(this.lblContactSource);
            this.gbxCriteria.Controls.Add(this.cbxContactType);
            this.gbxCriteria.Controls.Add(this.lblAnswer);
            this.gbxCriteria.Controls.Add(this.lblQuestion);
            this.gbxCriteria.Controls.Add(this.lblContactType);
            this.gbxCriteria.Controls.Add(this.lblToDate);
            this.gbxCriteria.Controls.Add(this.dtpToDate);
            this.gbxCriteria.Controls.Add(this.lblFromDate);
            this.gbxCriteria.Controls.Add(this.dtpFromDate);
            this.gbxCriteria.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxCriteria.Location = new System.Drawing.Point(3, 3);
            this.gbxCriteria.Name = "gbxCriteria";
            this.gbxCriteria.Size = new System.Drawing.Size(867, 74);
            this.gbxCriteria.TabIndex = 0;
            this.gbxCriteria.TabStop = false;
            this.gbxCriteria.Text = "Criteria";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(783, 13);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(78, 48);
            this.btnSearch.TabIndex = 8;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // ckbContactSource
            // 
            this.ckbContactSource.AutoSize = true;
            this.ckbContactSource.Location = new System.Drawing.Point(270, 44);
            this.ckbContactSource.Name = "ckbContactSource";
            this.ckbContactSource.Size = new System.Drawing.Size(15, 14);
            this.ckbContactSource.TabIndex = 3;
            this.ckbContactSource.UseVisualStyleBackColor = true;
            this.ckbContactSource.CheckedChanged += new System.EventHandler(this.ckbContactSource_CheckedChanged);
            // 
            // ckbContactType
            // 
            this.ckbContactType.AutoSize = true;
            this.ckbContactType.Location = new System.Drawing.Point(270, 16);
            this.ckbContactType.Name = "ckbContactType";
            this.ckbContactType.Size = new System.Drawing.Size(15, 14);
            this.ckbContactType.TabIndex = 2;
            this.ckbContactType.UseVisualStyleBackColor = true;
            this.ckbContactType.CheckedChanged += new System.EventHandler(this.ckbContactType_CheckedChanged);
            // 
            // cbxContactSource
            // 
            this.cbxContactSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxContactSource.Enabled = false;
            this.cbxContactSource.FormattingEnabled = true;
            this.cbxContactSource.Location = new System.Drawing.Point(291, 41);
            this.cbxContactSource.Name = "cbxContactSource";
            this.cbxContactSource.Size = new System.Drawing.Size(147, 21);
            this.cbxContactSource.TabIndex = 5;
            // 
            // lblContactSource
            // 
            this.lblContactSource.AutoSize = true;
            this.lblContactSource.Location = new System.Drawing.Point(185, 48);
            this.lblContactSource.Name = "lblContactSource";
            this.lblContactSource.Size = new System.Drawing.Size(81, 13);
            this.lblContactSource.TabIndex = 8;
            this.lblContactSource.Text = "Contact Source";
            // 
            // cbxContactType
            // 
            this.cbxContactType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxContactType.Enabled = false;
            this.cbxContactType.FormattingEnabled = true;
            this.cbxContactType.Location = new System.Drawing.Point(291, 13);
            this.cbxContactType.Name = "cbxContactType";
            this.cbxContactType.Size = new System.Drawing.Size(147, 21);
            this.cbxContactType.TabIndex = 4;
            // 
            // lblContactType
            // 
            this.lblContactType.AutoSize = true;
            this.lblContactType.Location = new System.Drawing.Point(185, 16);
            this.lblContactType.Name = "lblContactType";
            this.lblContactType.Size = new System.Drawing.Size(71, 13);
            this.lblContactType.TabIndex = 8;
            this.lblContactType.Text = "Contact Type";
            // 
            // lblToDate
            // 
            this.lblToDate.AutoSize = true;
            this.lblToDate.Location = new System.Drawing.Point(6, 48);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(46, 13);
            this.lblToDate.TabIndex = 7;
            this.lblToDate.Text = "To Date";
            // 
            // dtpToDate
            // 
            this.dtpToDate.CustomFormat = "dd MMM yyyy";
            this.dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToDate.Location = new System.Drawing.Point(77, 42);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(100, 20);
            this.dtpToDate.TabIndex = 1;
            // 
            // lblFromDate
            // 
            this.lblFromDate.AutoSize = true;
            this.lblFromDate.Location = new System.Drawing.Point(6, 16);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(56, 13);
            this.lblFromDate.TabIndex = 5;
            this.lblFromDate.Text = "From Date";
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.CustomFormat = "dd MMM yyyy";
            this.dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFromDate.Location = new System.Drawing.Point(77, 10);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(100, 20);
            this.dtpFromDate.TabIndex = 0;
            // 
            // tblDBQueryTool
            // 
            this.tblDBQueryTool.Controls.Add(this.tbpContactHistory);
            this.tblDBQueryTool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblDBQueryTool.Location = new System.Drawing.Point(0, 0);
            this.tblDBQueryTool.Name = "tblDBQueryTool";
            this.tblDBQueryTool.SelectedIndex = 0;
            this.tblDBQueryTool.Size = new System.Drawing.Size(881, 488);
            this.tblDBQueryTool.TabIndex = 0;
            // 
            // lblQuestion
            // 
            this.lblQuestion.AutoSize = true;
            this.lblQuestion.Location = new System.Drawing.Point(444, 16);
            this.lblQuestion.Name = "lblQuestion";
            this.lblQuestion.Size = new System.Drawing.Size(49, 13);
            this.lblQuestion.TabIndex = 8;
            this.lblQuestion.Text = "Question";
            // 
            // lblAnswer
            // 
            this.lblAnswer.AutoSize = true;
            this.lblAnswer.Location = new System.Drawing.Point(444, 45);
            this.lblAnswer.Name = "lblAnswer";
            this.lblAnswer.Size = new System.Drawing.Size(42, 13);
            this.lblAnswer.TabIndex = 8;
            this.lblAnswer.Text = "Answer";
            // 
            // txbQuestion
            // 
            this.txbQuestion.Location = new System.Drawing.Point(499, 13);
            this.txbQuestion.Name = "txbQuestion";
            this.txbQuestion.Size = new System.Drawing.Size(278, 20);
            this.txbQuestion.TabIndex = 6;
            this.txbQuestion.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txbQuestion_KeyUp);
            // 
            // txbAnswer
            // 
            this.txbAnswer.Location = new System.Drawing.Point(499, 42);
            this.txbAnswer.Name = "txbAnswer";
            this.txbAnswer.Size = new System.Drawing.Size(278, 20);
            this.txbAnswer.TabIndex = 7;
            this.txbAnswer.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txbAnswer_KeyUp);
            // 
            // frmDBQueryTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(881, 488);
            this.Controls.Add(this.tblDBQueryTool);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDBQueryTool";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DB Query Tool";
            this.tbpContactHistory.ResumeLayout(false);
            this.gbxResult.ResumeLayout(false);
            this.gbxResult.PerformLayout();
            this.gbxCriteria.ResumeLayout(false);
            this.gbxCriteria.PerformLayout();
            this.tblDBQueryTool.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage tbpContactHistory;
        private System.Windows.Forms.TabControl tblDBQueryTool;
        private System.Windows.Forms.GroupBox gbxResult;
        private System.Windows.Forms.GroupBox gbxCriteria;
        private System.Windows.Forms.ComboBox cbxContactType;
        private System.Windows.Forms.Label lblContactType;
        private System.Windows.Forms.Label lblToDate;
        private System.Windows.Forms.DateTimePicker dtpToDate;
        private System.Windows.Forms.Label lblFromDate;
        private System.Windows.Forms.DateTimePicker dtpFromDate;
        private System.Windows.Forms.CheckBox cbxSelectAll;
        private System.Windows.Forms.ListView lvContactHistory;
        private System.Windows.Forms.ColumnHeader colId;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ColumnHeader colQuestion;
        private System.Windows.Forms.ColumnHeader colAnswer;
        private System.Windows.Forms.ColumnHeader colContactType;
        private System.Windows.Forms.ColumnHeader colStartDate;
        private System.Windows.Forms.ColumnHeader colEndDate;
        private System.Windows.Forms.ColumnHeader colCustomer;
        private System.Windows.Forms.ComboBox cbxContactSource;
        private System.Windows.Forms.Label lblContactSource;
        private System.Windows.Forms.CheckBox ckbContactSource;
        private System.Windows.Forms.CheckBox ckbContactType;
        private System.Windows.Forms.ColumnHeader colContactSource;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txbAnswer;
        private System.Windows.Forms.TextBox txbQuestion;
        private System.Windows.Forms.Label lblAnswer;
        private System.Windows.Forms.Label lblQuestion;
    }
}
