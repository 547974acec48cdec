namespace Dorneno.Kcs.Configuration.Manager
{
    partial class frmDataAnonymiseTool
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
            this.lblEnvironmentName = new System.Windows.Forms.Label();
            this.checkBoxCache = new System.Windows.Forms.CheckBox();
            this.checkBoxNative = new System.Windows.Forms.CheckBox();
            this.checkBoxCdr = new System.Windows.Forms.CheckBox();
            this.checkBoxReport = new System.Windows.Forms.CheckBox();
            this.checkBoxAll = new System.Windows.Forms.CheckBox();
            this.lblDb = new System.Windows.Forms.Label();
            this.lblStatusSchema = new System.Windows.Forms.Label();
            this.btnDataAnonymization = new System.Windows.Forms.Button();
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
            this.pnlMain.Margin = new System.Windows.Forms.Padding(4);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1223, 665);
            this.pnlMain.TabIndex = 0;
            // 
            // gbxSchemaView
            // 
            this.gbxSchemaView.Controls.Add(this.lvSchema);
            this.gbxSchemaView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxSchemaView.Location = new System.Drawing.Point(0, 144);
            this.gbxSchemaView.Margin = new System.Windows.Forms.Padding(4);
            this.gbxSchemaView.Name = "gbxSchemaView";
            this.gbxSchemaView.Padding = new System.Windows.Forms.Padding(4);
            this.gbxSchemaView.Size = new System.Drawing.Size(1223, 521);
            this.gbxSchemaView.TabIndex = 3;
            this.gbxSchemaView.TabStop = false;
            // 
            // lvSchema
            // 
            this.lvSchema.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDatabase,
            this.colTable,
            this.colField,
            this.colMasked});
            this.lvSchema.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSchema.FullRowSelect = true;
            this.lvSchema.GridLines = true;
            this.lvSchema.HideSelection = false;
            this.lvSchema.Location = new System.Drawing.Point(4, 19);
            this.lvSchema.Margin = new System.Windows.Forms.Padding(4);
            this.lvSchema.MultiSelect = false;
            this.lvSchema.Name = "lvSchema";
            this.lvSchema.Size = new System.Drawing.Size(1215, 498);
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
            this.colMasked.Text = "Anonymize";
            this.colMasked.Width = 107;
            // 
            // gbxSchemaAction
            // 
            this.gbxSchemaAction.Controls.Add(this.lblEnvironmentName);
            this.gbxSchemaAction.Controls.Add(this.checkBoxCache);
            this.gbxSchemaAction.Controls.Add(this.checkBoxNative);
            this.gbxSchemaAction.Controls.Add(this.checkBoxCdr);
            this.gbxSchemaAction.Controls.Add(this.checkBoxReport);
            this.gbxSchemaAction.Controls.Add(this.checkBoxAll);
            this.gbxSchemaAction.Controls.Add(this.lblDb);
            this.gbxSchemaAction.Controls.Add(this.lblStatusSchema);
            this.gbxSchemaAction.Controls.Add(this.btnDataAnonymization);
            this.gbxSchemaAction.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxSchemaAction.Location = new System.Drawing.Point(0, 0);
            this.gbxSchemaAction.Margin = new System.Windows.Forms.Padding(4);
            this.gbxSchemaAction.Name = "gbxSchemaAction";
            this.gbxSchemaAction.Padding = new System.Windows.Forms.Padding(4);
            this.gbxSchemaAction.Size = new System.Drawing.Size(1223, 144);
            this.gbxSchemaAction.TabIndex = 2;
            this.gbxSchemaAction.TabStop = false;
            // 
            // lblEnvironmentName
            // 
            this.lblEnvironmentName.AutoSize = true;
            this.lblEnvironmentName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblEnvironmentName.Location = new System.Drawing.Point(874, 19);
            this.lblEnvironmentName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEnvironmentName.Name = "lblEnvironmentName";
            this.lblEnvironmentName.Size = new System.Drawing.Size(151, 20);
            this.lblEnvironmentName.TabIndex = 2;
            this.lblEnvironmentName.Text = "Environment Name";
            // 
            // checkBoxCache
            // 
            this.checkBoxCache.AutoSize = true;
            this.checkBoxCache.Location = new System.Drawing.Point(189, 100);
            this.checkBoxCache.Name = "checkBoxCache";
            this.checkBoxCache.Size = new System.Drawing.Size(70, 21);
            this.checkBoxCache.TabIndex = 5;
            this.checkBoxCache.Text = "Cache";
            this.checkBoxCache.UseVisualStyleBackColor = true;
            // 
            // checkBoxNative
            // 
            this.checkBoxNative.AutoSize = true;
            this.checkBoxNative.Location = new System.Drawing.Point(277, 100);
            this.checkBoxNative.Name = "checkBoxNative";
            this.checkBoxNative.Size = new System.Drawing.Size(70, 21);
            this.checkBoxNative.TabIndex = 6;
            this.checkBoxNative.Text = "Native";
            this.checkBoxNative.UseVisualStyleBackColor = true;
            // 
            // checkBoxCdr
            // 
            this.checkBoxCdr.AutoSize = true;
            this.checkBoxCdr.Location = new System.Drawing.Point(368, 100);
            this.checkBoxCdr.Name = "checkBoxCdr";
            this.checkBoxCdr.Size = new System.Drawing.Size(52, 21);
            this.checkBoxCdr.TabIndex = 7;
            this.checkBoxCdr.Text = "Cdr";
            this.checkBoxCdr.UseVisualStyleBackColor = true;
            // 
            // checkBoxReport
            // 
            this.checkBoxReport.AutoSize = true;
            this.checkBoxReport.Location = new System.Drawing.Point(446, 100);
            this.checkBoxReport.Name = "checkBoxReport";
            this.checkBoxReport.Size = new System.Drawing.Size(73, 21);
            this.checkBoxReport.TabIndex = 8;
            this.checkBoxReport.Text = "Report";
            this.checkBoxReport.UseVisualStyleBackColor = true;
            // 
            // checkBoxAll
            // 
            this.checkBoxAll.AutoSize = true;
            this.checkBoxAll.Location = new System.Drawing.Point(128, 99);
            this.checkBoxAll.Name = "checkBoxAll";
            this.checkBoxAll.Size = new System.Drawing.Size(45, 21);
            this.checkBoxAll.TabIndex = 4;
            this.checkBoxAll.Text = "All";
            this.checkBoxAll.UseVisualStyleBackColor = true;
            this.checkBoxAll.CheckedChanged += new System.EventHandler(this.checkBoxAll_CheckedChanged);
            // 
            // lblDb
            // 
            this.lblDb.AutoSize = true;
            this.lblDb.Location = new System.Drawing.Point(36, 100);
            this.lblDb.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDb.Name = "lblDb";
            this.lblDb.Size = new System.Drawing.Size(73, 17);
            this.lblDb.TabIndex = 3;
            this.lblDb.Text = "Database:";
            // 
            // lblStatusSchema
            // 
            this.lblStatusSchema.AutoSize = true;
            this.lblStatusSchema.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblStatusSchema.Location = new System.Drawing.Point(36, 19);
            this.lblStatusSchema.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStatusSchema.Name = "lblStatusSchema";
            this.lblStatusSchema.Size = new System.Drawing.Size(95, 20);
            this.lblStatusSchema.TabIndex = 1;
            this.lblStatusSchema.Text = "Initializing...";
            // 
            // btnDataAnonymization
            // 
            this.btnDataAnonymization.Location = new System.Drawing.Point(997, 69);
            this.btnDataAnonymization.Margin = new System.Windows.Forms.Padding(4);
            this.btnDataAnonymization.Name = "btnDataAnonymization";
            this.btnDataAnonymization.Size = new System.Drawing.Size(193, 48);
            this.btnDataAnonymization.TabIndex = 9;
            this.btnDataAnonymization.Text = "Apply Anonymization";
            this.btnDataAnonymization.UseVisualStyleBackColor = true;
            this.btnDataAnonymization.Click += new System.EventHandler(this.btnDataAnonymization_Click);
            // 
            // frmDataAnonymiseTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1223, 665);
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDataAnonymiseTool";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Data anonymization";
            this.Load += new System.EventHandler(this.frmDataAnonymize_Load);
            this.pnlMain.ResumeLayout(false);
            this.gbxSchemaView.ResumeLayout(false);
            this.gbxSchemaAction.ResumeLayout(false);
            this.gbxSchemaAction.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.GroupBox gbxSchemaView;
        private System.Windows.Forms.GroupBox gbxSchemaAction;
        private System.Windows.Forms.Label lblStatusSchema;
        private System.Windows.Forms.Button btnDataAnonymization;
        private System.Windows.Forms.ListView lvSchema;
        private System.Windows.Forms.ColumnHeader colDatabase;
        private System.Windows.Forms.ColumnHeader colTable;
        private System.Windows.Forms.ColumnHeader colField;
        private System.Windows.Forms.ColumnHeader colMasked;
        private System.Windows.Forms.CheckBox checkBoxAll;
        private System.Windows.Forms.Label lblDb;
        private System.Windows.Forms.CheckBox checkBoxCache;
        private System.Windows.Forms.CheckBox checkBoxNative;
        private System.Windows.Forms.CheckBox checkBoxCdr;
        private System.Windows.Forms.CheckBox checkBoxReport;
        private System.Windows.Forms.Label lblEnvironmentName;
    }
}
