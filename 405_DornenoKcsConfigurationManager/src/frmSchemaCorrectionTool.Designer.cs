namespace Dorneno.Kcs.Configuration.Manager
{
    partial class frmSchemaCorrectionTool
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
            this.pnlMain = new System.Windows.Forms.Panel();
            this.gbxSchemaView = new System.Windows.Forms.GroupBox();
            this.lvSchema = new System.Windows.Forms.ListView();
            this.colDatabase = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colTable = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colField = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colPrimaryKey = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colIndex = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.gbxSchemaAction = new System.Windows.Forms.GroupBox();
            this.pgbStatusBarSchema = new System.Windows.Forms.ProgressBar();
            this.lblStatusSchema = new System.Windows.Forms.Label();
            this.btnFixSchema = new System.Windows.Forms.Button();
            this.btnCheckSchema = new System.Windows.Forms.Button();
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
            this.colPrimaryKey,
            this.colIndex});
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
            this.colField.Width = 250;
            // 
            // colPrimaryKey
            // 
            this.colPrimaryKey.Text = "Primary Key";
            this.colPrimaryKey.Width = 150;
            // 
            // colIndex
            // 
            this.colIndex.Text = "Index";
            this.colIndex.Width = 150;
            // 
            // gbxSchemaAction
            // 
            this.gbxSchemaAction.Controls.Add(this.pgbStatusBarSchema);
            this.gbxSchemaAction.Controls.Add(this.lblStatusSchema);
            this.gbxSchemaAction.Controls.Add(this.btnFixSchema);
            this.gbxSchemaAction.Controls.Add(this.btnCheckSchema);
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
            // btnFixSchema
            // 
            this.btnFixSchema.Enabled = false;
            this.btnFixSchema.Location = new System.Drawing.Point(752, 14);
            this.btnFixSchema.Name = "btnFixSchema";
            this.btnFixSchema.Size = new System.Drawing.Size(145, 39);
            this.btnFixSchema.TabIndex = 0;
            this.btnFixSchema.Text = "Fix Schema";
            this.btnFixSchema.UseVisualStyleBackColor = true;
            this.btnFixSchema.Click += new System.EventHandler(this.btnFixSchema_Click);
            // 
            // btnCheckSchema
            // 
            this.btnCheckSchema.Enabled = false;
            this.btnCheckSchema.Location = new System.Drawing.Point(6, 14);
            this.btnCheckSchema.Name = "btnCheckSchema";
            this.btnCheckSchema.Size = new System.Drawing.Size(145, 39);
            this.btnCheckSchema.TabIndex = 0;
            this.btnCheckSchema.Text = "Check Schema";
            this.btnCheckSchema.UseVisualStyleBackColor = true;
            this.btnCheckSchema.Click += new System.EventHandler(this.btnCheckSchema_Click);
            // 
            // frmSchemaCorrectionTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(917, 540);
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSchemaCorrectionTool";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Health Checker - ALDEVIK Application";
            this.Load += new System.EventHandler(this.frmHealthChecker_Load);
            this.pnlMain.ResumeLayout(false);
            this.gbxSchemaView.ResumeLayout(false);
            this.gbxSchemaAction.ResumeLayout(false);
            this.gbxSchemaAction.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.GroupBox gbxSchemaView;
        private System.Windows.Forms.ListView lvSchema;
        private System.Windows.Forms.ColumnHeader colDatabase;
        private System.Windows.Forms.ColumnHeader colTable;
        private System.Windows.Forms.ColumnHeader colField;
        private System.Windows.Forms.ColumnHeader colPrimaryKey;
        private System.Windows.Forms.ColumnHeader colIndex;
        private System.Windows.Forms.GroupBox gbxSchemaAction;
        private System.Windows.Forms.ProgressBar pgbStatusBarSchema;
        private System.Windows.Forms.Label lblStatusSchema;
        private System.Windows.Forms.Button btnFixSchema;
        private System.Windows.Forms.Button btnCheckSchema;
    }
}
