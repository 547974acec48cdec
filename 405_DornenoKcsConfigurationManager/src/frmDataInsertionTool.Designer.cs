namespace Dorneno.Kcs.Configuration.Manager
{
    partial class frmDataInsertionTool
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
            this.pnlMain = new System.Windows.Forms.Panel();
            this.gbxHandler = new System.Windows.Forms.GroupBox();
            this.txbHandlerList = new System.Windows.Forms.TextBox();
            this.gbxTaskDetail = new System.Windows.Forms.GroupBox();
            this.nudTotalTask = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.cbxTaskType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.dtpTaskEndDate = new System.Windows.Forms.DateTimePicker();
            this.dtpTaskStartDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pgbTaskStatusBarData = new System.Windows.Forms.ProgressBar();
            this.lblTaskStatusData = new System.Windows.Forms.Label();
            this.btnInsertTask = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.cbxIsVisiable = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbtLow = new System.Windows.Forms.RadioButton();
            this.rbtMeduim = new System.Windows.Forms.RadioButton();
            this.rbtHigh = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbtMailbox = new System.Windows.Forms.RadioButton();
            this.rbtDepartment = new System.Windows.Forms.RadioButton();
            this.rbtEmployee = new System.Windows.Forms.RadioButton();
            this.gbxContactHistoryDetail = new System.Windows.Forms.GroupBox();
            this.pnlMain.SuspendLayout();
            this.gbxHandler.SuspendLayout();
            this.gbxTaskDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTotalTask)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.gbxContactHistoryDetail);
            this.pnlMain.Controls.Add(this.gbxHandler);
            this.pnlMain.Controls.Add(this.gbxTaskDetail);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(7, 6);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(4);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1442, 566);
            this.pnlMain.TabIndex = 1;
            // 
            // gbxHandler
            // 
            this.gbxHandler.Controls.Add(this.txbHandlerList);
            this.gbxHandler.Dock = System.Windows.Forms.DockStyle.Right;
            this.gbxHandler.Location = new System.Drawing.Point(887, 0);
            this.gbxHandler.Name = "gbxHandler";
            this.gbxHandler.Size = new System.Drawing.Size(555, 566);
            this.gbxHandler.TabIndex = 4;
            this.gbxHandler.TabStop = false;
            this.gbxHandler.Text = "Handler List";
            // 
            // txbHandlerList
            // 
            this.txbHandlerList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txbHandlerList.Location = new System.Drawing.Point(3, 18);
            this.txbHandlerList.Margin = new System.Windows.Forms.Padding(4);
            this.txbHandlerList.Multiline = true;
            this.txbHandlerList.Name = "txbHandlerList";
            this.txbHandlerList.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txbHandlerList.Size = new System.Drawing.Size(549, 545);
            this.txbHandlerList.TabIndex = 5;
            // 
            // gbxTaskDetail
            // 
            this.gbxTaskDetail.Controls.Add(this.panel2);
            this.gbxTaskDetail.Controls.Add(this.panel1);
            this.gbxTaskDetail.Controls.Add(this.label9);
            this.gbxTaskDetail.Controls.Add(this.cbxIsVisiable);
            this.gbxTaskDetail.Controls.Add(this.nudTotalTask);
            this.gbxTaskDetail.Controls.Add(this.label13);
            this.gbxTaskDetail.Controls.Add(this.label4);
            this.gbxTaskDetail.Controls.Add(this.cbxTaskType);
            this.gbxTaskDetail.Controls.Add(this.label3);
            this.gbxTaskDetail.Controls.Add(this.label14);
            this.gbxTaskDetail.Controls.Add(this.dtpTaskEndDate);
            this.gbxTaskDetail.Controls.Add(this.dtpTaskStartDate);
            this.gbxTaskDetail.Controls.Add(this.label2);
            this.gbxTaskDetail.Controls.Add(this.label1);
            this.gbxTaskDetail.Controls.Add(this.pgbTaskStatusBarData);
            this.gbxTaskDetail.Controls.Add(this.lblTaskStatusData);
            this.gbxTaskDetail.Controls.Add(this.btnInsertTask);
            this.gbxTaskDetail.Location = new System.Drawing.Point(4, 0);
            this.gbxTaskDetail.Margin = new System.Windows.Forms.Padding(4);
            this.gbxTaskDetail.Name = "gbxTaskDetail";
            this.gbxTaskDetail.Padding = new System.Windows.Forms.Padding(4);
            this.gbxTaskDetail.Size = new System.Drawing.Size(876, 223);
            this.gbxTaskDetail.TabIndex = 2;
            this.gbxTaskDetail.TabStop = false;
            this.gbxTaskDetail.Text = "Task Detail";
            // 
            // nudTotalTask
            // 
            this.nudTotalTask.Location = new System.Drawing.Point(739, 145);
            this.nudTotalTask.Margin = new System.Windows.Forms.Padding(4);
            this.nudTotalTask.Name = "nudTotalTask";
            this.nudTotalTask.Size = new System.Drawing.Size(111, 22);
            this.nudTotalTask.TabIndex = 27;
            this.nudTotalTask.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(680, 147);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(40, 17);
            this.label13.TabIndex = 28;
            this.label13.Text = "Total";
            // 
            // cbxTaskType
            // 
            this.cbxTaskType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTaskType.FormattingEnabled = true;
            this.cbxTaskType.Location = new System.Drawing.Point(141, 69);
            this.cbxTaskType.Margin = new System.Windows.Forms.Padding(4);
            this.cbxTaskType.Name = "cbxTaskType";
            this.cbxTaskType.Size = new System.Drawing.Size(288, 24);
            this.cbxTaskType.TabIndex = 25;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(466, 73);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 17);
            this.label3.TabIndex = 26;
            this.label3.Text = "Handler Type";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 73);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(75, 17);
            this.label14.TabIndex = 26;
            this.label14.Text = "Task Type";
            // 
            // dtpTaskEndDate
            // 
            this.dtpTaskEndDate.Location = new System.Drawing.Point(584, 23);
            this.dtpTaskEndDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtpTaskEndDate.Name = "dtpTaskEndDate";
            this.dtpTaskEndDate.Size = new System.Drawing.Size(284, 22);
            this.dtpTaskEndDate.TabIndex = 5;
            // 
            // dtpTaskStartDate
            // 
            this.dtpTaskStartDate.Location = new System.Drawing.Point(141, 26);
            this.dtpTaskStartDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtpTaskStartDate.Name = "dtpTaskStartDate";
            this.dtpTaskStartDate.Size = new System.Drawing.Size(288, 22);
            this.dtpTaskStartDate.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(466, 27);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 17);
            this.label2.TabIndex = 3;
            this.label2.Text = "End Date";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 27);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 17);
            this.label1.TabIndex = 3;
            this.label1.Text = "Start Date";
            // 
            // pgbTaskStatusBarData
            // 
            this.pgbTaskStatusBarData.Location = new System.Drawing.Point(8, 159);
            this.pgbTaskStatusBarData.Margin = new System.Windows.Forms.Padding(4);
            this.pgbTaskStatusBarData.Name = "pgbTaskStatusBarData";
            this.pgbTaskStatusBarData.Size = new System.Drawing.Size(655, 25);
            this.pgbTaskStatusBarData.TabIndex = 2;
            // 
            // lblTaskStatusData
            // 
            this.lblTaskStatusData.AutoSize = true;
            this.lblTaskStatusData.Location = new System.Drawing.Point(11, 187);
            this.lblTaskStatusData.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTaskStatusData.Name = "lblTaskStatusData";
            this.lblTaskStatusData.Size = new System.Drawing.Size(81, 17);
            this.lblTaskStatusData.TabIndex = 1;
            this.lblTaskStatusData.Text = "Initializing...";
            // 
            // btnInsertTask
            // 
            this.btnInsertTask.Location = new System.Drawing.Point(683, 171);
            this.btnInsertTask.Margin = new System.Windows.Forms.Padding(4);
            this.btnInsertTask.Name = "btnInsertTask";
            this.btnInsertTask.Size = new System.Drawing.Size(167, 30);
            this.btnInsertTask.TabIndex = 0;
            this.btnInsertTask.Text = "Insert Task Data";
            this.btnInsertTask.UseVisualStyleBackColor = true;
            this.btnInsertTask.Click += new System.EventHandler(this.btnInsertTask_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 121);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(96, 17);
            this.label9.TabIndex = 31;
            this.label9.Text = "Is Confidential";
            // 
            // cbxIsVisiable
            // 
            this.cbxIsVisiable.AutoSize = true;
            this.cbxIsVisiable.Location = new System.Drawing.Point(141, 121);
            this.cbxIsVisiable.Margin = new System.Windows.Forms.Padding(4);
            this.cbxIsVisiable.Name = "cbxIsVisiable";
            this.cbxIsVisiable.Size = new System.Drawing.Size(18, 17);
            this.cbxIsVisiable.TabIndex = 30;
            this.cbxIsVisiable.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(466, 112);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 17);
            this.label4.TabIndex = 26;
            this.label4.Text = "Priority";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbtLow);
            this.panel1.Controls.Add(this.rbtMeduim);
            this.panel1.Controls.Add(this.rbtHigh);
            this.panel1.Location = new System.Drawing.Point(567, 98);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(301, 37);
            this.panel1.TabIndex = 32;
            // 
            // rbtLow
            // 
            this.rbtLow.AutoSize = true;
            this.rbtLow.Location = new System.Drawing.Point(228, 9);
            this.rbtLow.Name = "rbtLow";
            this.rbtLow.Size = new System.Drawing.Size(54, 21);
            this.rbtLow.TabIndex = 30;
            this.rbtLow.Text = "Low";
            this.rbtLow.UseVisualStyleBackColor = true;
            // 
            // rbtMeduim
            // 
            this.rbtMeduim.AutoSize = true;
            this.rbtMeduim.Checked = true;
            this.rbtMeduim.Location = new System.Drawing.Point(116, 7);
            this.rbtMeduim.Name = "rbtMeduim";
            this.rbtMeduim.Size = new System.Drawing.Size(78, 21);
            this.rbtMeduim.TabIndex = 31;
            this.rbtMeduim.TabStop = true;
            this.rbtMeduim.Text = "Medium";
            this.rbtMeduim.UseVisualStyleBackColor = true;
            // 
            // rbtHigh
            // 
            this.rbtHigh.AutoSize = true;
            this.rbtHigh.Location = new System.Drawing.Point(19, 7);
            this.rbtHigh.Name = "rbtHigh";
            this.rbtHigh.Size = new System.Drawing.Size(58, 21);
            this.rbtHigh.TabIndex = 32;
            this.rbtHigh.Text = "High";
            this.rbtHigh.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbtMailbox);
            this.panel2.Controls.Add(this.rbtDepartment);
            this.panel2.Controls.Add(this.rbtEmployee);
            this.panel2.Location = new System.Drawing.Point(568, 63);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(307, 35);
            this.panel2.TabIndex = 33;
            // 
            // rbtMailbox
            // 
            this.rbtMailbox.AutoSize = true;
            this.rbtMailbox.Location = new System.Drawing.Point(220, 8);
            this.rbtMailbox.Name = "rbtMailbox";
            this.rbtMailbox.Size = new System.Drawing.Size(76, 21);
            this.rbtMailbox.TabIndex = 30;
            this.rbtMailbox.Text = "Mailbox";
            this.rbtMailbox.UseVisualStyleBackColor = true;
            // 
            // rbtDepartment
            // 
            this.rbtDepartment.AutoSize = true;
            this.rbtDepartment.Location = new System.Drawing.Point(108, 6);
            this.rbtDepartment.Name = "rbtDepartment";
            this.rbtDepartment.Size = new System.Drawing.Size(103, 21);
            this.rbtDepartment.TabIndex = 31;
            this.rbtDepartment.Text = "Department";
            this.rbtDepartment.UseVisualStyleBackColor = true;
            // 
            // rbtEmployee
            // 
            this.rbtEmployee.AutoSize = true;
            this.rbtEmployee.Checked = true;
            this.rbtEmployee.Location = new System.Drawing.Point(11, 6);
            this.rbtEmployee.Name = "rbtEmployee";
            this.rbtEmployee.Size = new System.Drawing.Size(91, 21);
            this.rbtEmployee.TabIndex = 32;
            this.rbtEmployee.TabStop = true;
            this.rbtEmployee.Text = "Employee";
            this.rbtEmployee.UseVisualStyleBackColor = true;
            // 
            // gbxContactHistoryDetail
            // 
            this.gbxContactHistoryDetail.Location = new System.Drawing.Point(4, 230);
            this.gbxContactHistoryDetail.Name = "gbxContactHistoryDetail";
            this.gbxContactHistoryDetail.Size = new System.Drawing.Size(875, 333);
            this.gbxContactHistoryDetail.TabIndex = 5;
            this.gbxContactHistoryDetail.TabStop = false;
            this.gbxContactHistoryDetail.Text = "Contact History Detail";
            // 
            // frmDataInsertionTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1456, 578);
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDataInsertionTool";
            this.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Data Insertion Tool";
            this.Load += new System.EventHandler(this.frmDataInsertionTool_Load);
            this.pnlMain.ResumeLayout(false);
            this.gbxHandler.ResumeLayout(false);
            this.gbxHandler.PerformLayout();
            this.gbxTaskDetail.ResumeLayout(false);
            this.gbxTaskDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTotalTask)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.GroupBox gbxTaskDetail;
        private System.Windows.Forms.ProgressBar pgbTaskStatusBarData;
        private System.Windows.Forms.Label lblTaskStatusData;
        private System.Windows.Forms.Button btnInsertTask;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpTaskEndDate;
        private System.Windows.Forms.DateTimePicker dtpTaskStartDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox gbxHandler;
        private System.Windows.Forms.TextBox txbHandlerList;
        private System.Windows.Forms.ComboBox cbxTaskType;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown nudTotalTask;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rbtMailbox;
        private System.Windows.Forms.RadioButton rbtDepartment;
        private System.Windows.Forms.RadioButton rbtEmployee;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbtLow;
        private System.Windows.Forms.RadioButton rbtMeduim;
        private System.Windows.Forms.RadioButton rbtHigh;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox cbxIsVisiable;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox gbxContactHistoryDetail;
    }
}
