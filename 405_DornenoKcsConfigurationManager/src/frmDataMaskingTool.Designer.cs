namespace Dorneno.Kcs.Configuration.Manager
{
    partial class frmDataMaskingTool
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
            this.lvSchema = new System.Windows.Forms.ListView();
            this.colDatabase = new System.Windows.Forms.ColumnHeader();
            this.colTable = new System.Windows.Forms.ColumnHeader();
            this.colField = new System.Windows.Forms.ColumnHeader();
            this.colMasked = new System.Windows.Forms.ColumnHeader();
            this.gbxSchemaAction = new System.Windows.Forms.GroupBox();
            this.pgbStatusBarSchema = new System.Windows.Forms.ProgressBar();
            this.lblStatusSchema = new System.Windows.Forms.Label();
            this.btnApplyMasking = new System.Windows.Forms.Button();
            this.btnCheckMasking = new System.Windows.Forms.Button();
            this.colDbUser = new System.Windows.Forms.ColumnHeader();
            this.colSchemaName = new System.Windows.Forms.ColumnHeader();
            this.colPrivilege = new System.Windows.Forms.ColumnHeader();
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
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(917, 540);
            this.pnlMain.TabIndex = 0;
            // 
            // gbxSchemaView
            // 
            this.gbxSchemaView.Controls.Add(this.lvSchema);
            this.gbxSchemaView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxSchemaView.Location = new System.Drawing.Point(0, 62);
            this.gbxSchemaView.Name = "gbxSchemaView";
            this.gbxSchemaView.Size = new System.Drawing.Size(917, 478);
            this.gbxSchemaView.TabIndex = 3;
            this.gbxSchemaView.TabStop = false;
            // 
            // lvSchema
            // 
            this.lvSchema.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDatabase,
            this.colTable,
            this.colField,
            this.colMasked,
            this.colDbUser,
            this.colSchemaName,
            this.colPrivilege});
            this.lvSchema.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSchema.FullRowSelect = true;
            this.lvSchema.GridLines = true;
            this.lvSchema.HideSelection = false;
            this.lvSchema.Location = new System.Drawing.Point(3, 16);
            this.lvSchema.MultiSelect = false;
            this.lvSchema.Name = "lvSchema";
            this.lvSchema.Size = new System.Drawing.Size(911, 459);
            this.lvSchema.TabIndex = 3;
            this.lvSchema.UseCompatibleStateImageBehavior = false;
            this.lvSchema.View = System.Windows.Forms.View.Details;
            // 
            // colDatabase
            // 
            this.colDatabase.Text = "Database";
            this.colDatabase.Width = 100;
            // 
            // colTable
            // 
            this.colTable.Text = "Table";
            this.colTable.Width = 220;
            // 
            // colField
            // 
            this.colField.Text = "Field";
            this.colField.Width = 180;
            // 
            // colMasked
            // 
            this.colMasked.Text = "Masked";
            this.colMasked.Width = 107;
            // 
            // gbxSchemaAction
            // 
            this.gbxSchemaAction.Controls.Add(this.pgbStatusBarSchema);
            this.gbxSchemaAction.Controls.Add(this.lblStatusSchema);
            this.gbxSchemaAction.Controls.Add(this.btnApplyMasking);
            this.gbxSchemaAction.Controls.Add(this.btnCheckMasking);
            this.gbxSchemaAction.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxSchemaAction.Location = new System.Drawing.Point(0, 0);
            this.gbxSchemaAction.Name = "gbxSchemaAction";
            this.gbxSchemaAction.Size = new System.Drawing.Size(917, 62);
            this.gbxSchemaAction.TabIndex = 2;
            this.gbxSchemaAction.TabStop = false;
            // 
            // pgbStatusBarSchema
            // 
            this.pgbStatusBarSchema.Location = new System.Drawing.Point(160, 14);
            this.pgbStatusBarSchema.Name = "pgbStatusBarSchema";
            this.pgbStatusBarSchema.Size = new System.Drawing.Size(582, 20);
            this.pgbStatusBarSchema.TabIndex = 2;
            // 
            // lblStatusSchema
            // 
            this.lblStatusSchema.AutoSize = true;
            this.lblStatusSchema.Location = new System.Drawing.Point(159, 37);
            this.lblStatusSchema.Name = "lblStatusSchema";
            this.lblStatusSchema.Size = new System.Drawing.Size(61, 13);
            this.lblStatusSchema.TabIndex = 1;
            this.lblStatusSchema.Text = "Initializing...";
            // 
            // btnApplyMasking
            // 
            this.btnApplyMasking.Enabled = false;
            this.btnApplyMasking.Location = new System.Drawing.Point(752, 14);
            this.btnApplyMasking.Name = "btnApplyMasking";
            this.btnApplyMasking.Size = new System.Drawing.Size(145, 39);
            this.btnApplyMasking.TabIndex = 0;
            this.btnApplyMasking.Text = "Apply Masking";
            this.btnApplyMasking.UseVisualStyleBackColor = true;
            this.btnApplyMasking.Click += new System.EventHandler(this.btnApplyMasking_Click);
            // 
            // btnCheckMasking
            // 
            this.btnCheckMasking.Enabled = false;
            this.btnCheckMasking.Location = new System.Drawing.Point(6, 14);
            this.btnCheckMasking.Name = "btnCheckMasking";
            this.btnCheckMasking.Size = new System.Drawing.Size(145, 39);
            this.btnCheckMasking.TabIndex = 0;
            this.btnCheckMasking.Text = "Check Masking";
            this.btnCheckMasking.UseVisualStyleBackColor = true;
            this.btnCheckMasking.Click += new System.EventHandler(this.btnCheckMasking_Click);
            // 
            // colDbUser
            // 
            this.colDbUser.Text = "DB User";
            this.colDbUser.Width = 95;
            // 
            // colSchemaName
            // 
            this.colSchemaName.Text = "Schema";
            // 
            // colPrivilege
            // 
            this.colPrivilege.Text = "Has Privilege";
            // 
            // frmDataMaskingTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(917, 540);
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDataMaskingTool";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Health Checker - ALDEVIK Application";
            this.Load += new System.EventHandler(this.frmHealthChecker_Load);
            this.pnlMain.ResumeLayout(false);
            this.gbxSchemaView.ResumeLayout(false);
            this.gbxSchemaAction.ResumeLayout(false);
            this.gbxSchemaAction.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.GroupBox gbxSchemaView;
        private System.Windows.Forms.ListView lvSchema;
        private System.Windows.Forms.ColumnHeader colDatabase;
        private System.Windows.Forms.ColumnHeader colTable;
        private System.Windows.Forms.ColumnHeader colField;
        private System.Windows.Forms.ColumnHeader colMasked;
        private System.Windows.Forms.GroupBox gbxSchemaAction;
        private System.Windows.Forms.ProgressBar pgbStatusBarSchema;
        private System.Windows.Forms.Label lblStatusSchema;
        private System.Windows.Forms.Button btnApplyMasking;
        private System.Windows.Forms.Button btnCheckMasking;
        private System.Windows.Forms.ColumnHeader colDbUser;
        private System.Windows.Forms.ColumnHeader colSchemaName;
        private System.Windows.Forms.ColumnHeader colPrivilege;
    }
}
