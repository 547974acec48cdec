namespace Dorneno.Kcs.Configuration.Manager.UI.Tools
{
    partial class frmSwithAuthenticationMode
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
            this.gbxAuthentication = new System.Windows.Forms.GroupBox();
            this.btnSwitch = new System.Windows.Forms.Button();
            this.cbxAuthentication = new System.Windows.Forms.ComboBox();
            this.lblSwithToAuthentication = new System.Windows.Forms.Label();
            this.txtCurrentAuthentication = new System.Windows.Forms.TextBox();
            this.lblCurrentAuthentication = new System.Windows.Forms.Label();
            this.gbxLogs = new System.Windows.Forms.GroupBox();
            this.txtLogs = new System.Windows.Forms.TextBox();
            this.gbxAuthentication.SuspendLayout();
            this.gbxLogs.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxAuthentication
            // 
            this.gbxAuthentication.Controls.Add(this.btnSwitch);
            this.gbxAuthentication.Controls.Add(this.cbxAuthentication);
            this.gbxAuthentication.Controls.Add(this.lblSwithToAuthentication);
            this.gbxAuthentication.Controls.Add(this.txtCurrentAuthentication);
            this.gbxAuthentication.Controls.Add(this.lblCurrentAuthentication);
            this.gbxAuthentication.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxAuthentication.Location = new System.Drawing.Point(0, 0);
            this.gbxAuthentication.Name = "gbxAuthentication";
            this.gbxAuthentication.Size = new System.Drawing.Size(1206, 101);
            this.gbxAuthentication.TabIndex = 0;
            this.gbxAuthentication.TabStop = false;
            this.gbxAuthentication.Text = "Authentication";
            // 
            // btnSwitch
            // 
            this.btnSwitch.Location = new System.Drawing.Point(1042, 27);
            this.btnSwitch.Name = "btnSwitch";
            this.btnSwitch.Size = new System.Drawing.Size(140, 60);
            this.btnSwitch.TabIndex = 2;
            this.btnSwitch.Text = "Switch";
            this.btnSwitch.UseVisualStyleBackColor = true;
            this.btnSwitch.Click += new System.EventHandler(this.btnSwitch_Click);
            // 
            // cbxAuthentication
            // 
            this.cbxAuthentication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAuthentication.FormattingEnabled = true;
            this.cbxAuthentication.Location = new System.Drawing.Point(694, 46);
            this.cbxAuthentication.Name = "cbxAuthentication";
            this.cbxAuthentication.Size = new System.Drawing.Size(296, 24);
            this.cbxAuthentication.TabIndex = 1;
            // 
            // lblSwithToAuthentication
            // 
            this.lblSwithToAuthentication.AutoSize = true;
            this.lblSwithToAuthentication.Location = new System.Drawing.Point(493, 46);
            this.lblSwithToAuthentication.Name = "lblSwithToAuthentication";
            this.lblSwithToAuthentication.Size = new System.Drawing.Size(156, 17);
            this.lblSwithToAuthentication.TabIndex = 2;
            this.lblSwithToAuthentication.Text = "Swtih To Authentication";
            // 
            // txtCurrentAuthentication
            // 
            this.txtCurrentAuthentication.BackColor = System.Drawing.Color.White;
            this.txtCurrentAuthentication.Location = new System.Drawing.Point(206, 46);
            this.txtCurrentAuthentication.Name = "txtCurrentAuthentication";
            this.txtCurrentAuthentication.ReadOnly = true;
            this.txtCurrentAuthentication.Size = new System.Drawing.Size(242, 22);
            this.txtCurrentAuthentication.TabIndex = 100;
            // 
            // lblCurrentAuthentication
            // 
            this.lblCurrentAuthentication.AutoSize = true;
            this.lblCurrentAuthentication.Location = new System.Drawing.Point(12, 46);
            this.lblCurrentAuthentication.Name = "lblCurrentAuthentication";
            this.lblCurrentAuthentication.Size = new System.Drawing.Size(149, 17);
            this.lblCurrentAuthentication.TabIndex = 0;
            this.lblCurrentAuthentication.Text = "Current Authenticatoin";
            // 
            // gbxLogs
            // 
            this.gbxLogs.Controls.Add(this.txtLogs);
            this.gbxLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxLogs.Location = new System.Drawing.Point(0, 101);
            this.gbxLogs.Name = "gbxLogs";
            this.gbxLogs.Size = new System.Drawing.Size(1206, 345);
            this.gbxLogs.TabIndex = 1;
            this.gbxLogs.TabStop = false;
            this.gbxLogs.Text = "Logs";
            // 
            // txtLogs
            // 
            this.txtLogs.BackColor = System.Drawing.Color.White;
            this.txtLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLogs.Location = new System.Drawing.Point(3, 18);
            this.txtLogs.Multiline = true;
            this.txtLogs.Name = "txtLogs";
            this.txtLogs.ReadOnly = true;
            this.txtLogs.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLogs.Size = new System.Drawing.Size(1200, 324);
            this.txtLogs.TabIndex = 3;
            // 
            // frmSwithAuthenticationMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1206, 446);
            this.Controls.Add(this.gbxLogs);
            this.Controls.Add(this.gbxAuthentication);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSwithAuthenticationMode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Swith Authentication Mode";
            this.Load += new System.EventHandler(this.frmSwithAuthenticationMode_Load);
            this.gbxAuthentication.ResumeLayout(false);
            this.gbxAuthentication.PerformLayout();
            this.gbxLogs.ResumeLayout(false);
            this.gbxLogs.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbxAuthentication;
        private System.Windows.Forms.Button btnSwitch;
        private System.Windows.Forms.ComboBox cbxAuthentication;
        private System.Windows.Forms.Label lblSwithToAuthentication;
        private System.Windows.Forms.TextBox txtCurrentAuthentication;
        private System.Windows.Forms.Label lblCurrentAuthentication;
        private System.Windows.Forms.GroupBox gbxLogs;
        private System.Windows.Forms.TextBox txtLogs;


    }
}
