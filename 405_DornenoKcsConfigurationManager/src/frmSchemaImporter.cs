/*
 * Presents a fixed-size dialog from which the user runs one of seven import jobs, each started by
 * its own button. Each import button's handler forwards to a private method of the same shape:
 * disable the two group boxes and show the progress bar through EnabledDisabled, construct an
 * importer, call its import method, report the boolean result in a message box, then re-enable the
 * controls after the try block. Exceptions from any importer are caught and shown in a message box
 * instead of being propagated, so the form stays open. Only the handler-settings import reads the
 * folder typed or browsed into the location box; the others pass the application startup path or
 * no path at all.
 */
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Repository;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorneno.Kcs.Configuration.Manager
{
	/// <summary>
	/// Summary description for frmSchemaImporter.
	/// </summary>
	public class frmSchemaImporter : System.Windows.Forms.Form
	{
        /// <summary>
        /// Disposed in Dispose only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        
        /// <summary>
        /// Also registered as the form's CancelButton, so Escape triggers it; it sits inside
        /// gbxButtons and is therefore disabled along with the import buttons while a job runs.
        /// </summary>
        private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Folder picker whose selected path btnBrowse_Click copies into txtImportLocation.
		/// </summary>
		private System.Windows.Forms.FolderBrowserDialog fbdImportLocation;        
		private System.Windows.Forms.Button btnImportDefHandlerSettings;
		private System.Windows.Forms.Button btnImportDefApplicationSettings;
		/// <summary>
		/// Right-docked container of every button except Browse, so EnabledDisabled can switch all
		/// of them as one unit.
		/// </summary>
		private System.Windows.Forms.GroupBox gbxButtons;        
        private System.Windows.Forms.Button btnImportDefaultMasterPrivileges;
        /// <summary>
        /// Fill-docked container holding the location label, text box, browse button and progress
        /// bar.
        /// </summary>
        private System.Windows.Forms.GroupBox gbSchemaData;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.TextBox txtImportLocation;
		private System.Windows.Forms.Label lblImportLocation;
		/// <summary>
		/// Hidden at start and made visible only while EnabledDisabled(false) is in effect.
		/// </summary>
		private System.Windows.Forms.ProgressBar pgbProgress;        
        private System.Windows.Forms.Button btnImportDefaultCultureStrings;
		private System.Windows.Forms.Button btnImportDefaultReportDetail;
		private System.Windows.Forms.Button btnImportDefaultPrivilegeSet;        
        private System.Windows.Forms.Button btnImportData;

		public frmSchemaImporter()
		{
			// Required for Windows Form Designer support			
            InitializeComponent();         
		}


        /// <summary>
        /// Switches the form between idle and busy: false disables both group boxes, which blocks
        /// every button and the location box, and shows the progress bar; true reverses it. Callers
        /// pair false before an import with true after the try/catch, so the form becomes usable
        /// again even when the import throws.
        /// </summary>
        private void EnabledDisabled( bool enabled )
        {
            gbSchemaData.Enabled  = enabled;
            gbxButtons.Enabled    = enabled;
            pgbProgress.Visible   = !enabled;
        }

		#region Event Handlers

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Closes the form; because btnCancel's DialogResult is Cancel, a modal caller receives
            // Cancel.
            this.Close();
        }


		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			// Only an OK result overwrites the text box, so cancelling the picker keeps whatever
			// location was already entered.
			if (fbdImportLocation.ShowDialog() == DialogResult.OK)
			{
				txtImportLocation.Text = fbdImportLocation.SelectedPath;
			}
		}

		#region ImportDefaultHandlerSettings

		/// <summary>
		/// Imports handler settings from the folder in txtImportLocation. It is the only import
		/// that reads the location box and the only one that checks its input before disabling the
		/// form.
		/// </summary>
		private void ImportDefaultHandlerSettings()
		{
            try
            {
                // Trim makes a location of only spaces count as missing: "   " leads to the
                // warning and focus moves to Browse. The path handed to Import is the untrimmed
                // text.
                if (txtImportLocation.Text.Trim() != string.Empty)
                {
                    EnabledDisabled(false);
                    // The type here is the importer class that shares this method's name; it
                    // receives ImportLocationPath.ConfigUtility at construction and the chosen
                    // folder at Import.
                    ImportDefaultHandlerSettings importDefaultHandlerSettings = new ImportDefaultHandlerSettings(ImportLocationPath.ConfigUtility);                    
                    if (importDefaultHandlerSettings.Import(txtImportLocation.Text))
                    {
                        MessageBox.Show("Import done successfully!!", "Dorneno Kcs", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Failed to import!", "Dorneno Kcs", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Please select the import location", "Dorneno Kcs", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    btnBrowse.Focus();
                }
            }

            catch (Exception ex)
            {
                // The null-conditional operator keeps a missing inner exception from throwing
                // while the message is built.
                MessageBox.Show(ex.Message + System.Environment.NewLine + "InnerException:" + ex.InnerException?.InnerException + "StackTrace:" + ex.StackTrace, "Dorneno Kcs", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs on every path, including the warning path where the form was never disabled;
            // there it simply leaves the controls enabled.
            EnabledDisabled(true);
		}

        private void btnImportDefHandlerSettings_Click(object sender, System.EventArgs e)
        {
            ImportDefaultHandlerSettings();
        }

		#endregion

		#region ImportDefaultApplicationSettings

		/// <summary>
		/// Runs two imports in sequence, the first from the application startup folder. A false
		/// result from the first step does not stop the second, but an exception in the first skips
		/// the second. Each step shows its own message, so one click can produce two boxes.
		/// </summary>
		private void ImportDefaultApplicationSettings()
		{
            try
            {
                EnabledDisabled(false);
                ImportDefaultApplicationSettings importDefaultApplicationSettings = new ImportDefaultApplicationSettings();
                if (importDefaultApplicationSettings.Import(Application.StartupPath))
                {
                    MessageBox.Show("Import done successfully!!", "Dorneno Kcs", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Failed to import!", "Dorneno Kcs", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Second step, which takes no path and reports separately as an update of the
                // application settings.
                ImportUpdatedXmlApplicationSettings importupdatesettings = new ImportUpdatedXmlApplicationSettings();
                if (importupdatesettings.ImportXml())
                {
                    MessageBox.Show("Updation of application settings done successfully!!", "Dorneno Kcs", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Failed to Update application setting!", "Dorneno Kcs", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Unlike the other import methods, this message carries only the exception message
                // and stack trace, with no inner-exception part.
                MessageBox.Show(ex.Message + "StackTrace:" + ex.StackTrace, "Dorneno Kcs", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            EnabledDisabled(true);
		}

        private void btnImportDefApplicationSettings_Click(object sender, System.EventArgs e)
        {
            ImportDefaultApplicationSettings();
        }

		#endregion

        #region ImportDefaultMasterPrivileges

        /// <summary>
        /// Imports master privileges, passing the application startup path as the source location.
        /// </summary>
        private void ImportDefaultMasterPrivileges()
        {
            try
            {
                EnabledDisabled(false);
                ImportDefaultMasterPrivileges importDefaultMasterPrivileges = new ImportDefaultMasterPrivileges();
                if (importDefaultMasterPrivileges.Import(Application.StartupPath))
                {
                    MessageBox.Show("Import done successfully!!", "Dorneno Kcs", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Failed to import!", "Dorneno Kcs", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + "InnerException:" + ex.InnerException?.InnerException + "StackTrace:" + ex.StackTrace, "Dorneno Kcs", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            EnabledDisabled(true);
        }

        private void btnImportDefaultMasterPrivileges_Click(object sender, System.EventArgs e)
        {
            ImportDefaultMasterPrivileges();
        }

		#endregion

        #region ImportDefaultReportDetail

        /// <summary>
        /// Calls Import with no location, so the source is chosen inside the importer.
        /// </summary>
        private void ImportDefaultReportDetail()
        {
            try
            {
                EnabledDisabled(false);
                ImportDefaultReportDetail importDefReportDetail = new ImportDefaultReportDetail();
                if (importDefReportDetail.Import())
                {
                    MessageBox.Show("Import done successfully!!", "Dorneno Kcs", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Failed to import!", "Dorneno Kcs", MessageBoxButtons.OK, MessageBoxIcon.Error);                 
                }

            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + "InnerException:" + ex.InnerException?.InnerException + "StackTrace:" + ex.StackTrace, "Dorneno Kcs", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            EnabledDisabled(true);
        }

        private void btnImportDefaultReportDetail_Click(object sender, System.EventArgs e)
        {
            ImportDefaultReportDetail();
        }

        #endregion

        #region ImportDefaultPrivilegeSetDetail

        /// <summary>
        /// The importer is disposable, so its result is stored in isSuccessful and the object is
        /// disposed before any message box appears. Declaring isSuccessful outside the using block
        /// lets the result outlive the importer.
        /// </summary>
        private void ImportDefaultPrivilegeSetDetail()
        {
            try
            {
                EnabledDisabled(false);
                bool isSuccessful;
                using (ImportDefaultPrivilegeSets importDefaultPrivilegeSets = new ImportDefaultPrivilegeSets())
                {
                    isSuccessful = importDefaultPrivilegeSets.Import();
                }
                
                if (isSuccessful)
                {
                    MessageBox.Show("Import done successfully!!", "Dorneno Kcs", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Failed to import!", "Dorneno Kcs", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + "InnerException:" + ex.InnerException?.InnerException + "StackTrace:" + ex.StackTrace, "Dorneno Kcs", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            EnabledDisabled(true);
        }

        private void btnImportDefaultPrivilegeSet_Click(object sender, System.EventArgs e)
        {
            ImportDefaultPrivilegeSetDetail();
        }

        #endregion

		#region ImportCultureStrings

		private void btnImportDefaultCultureStrings_Click(object sender, System.EventArgs e)
		{
			ImportCultureStrings();
		}

        /// <summary>
        /// Imports default culture strings with no location argument, following the same disable,
        /// import, report, re-enable sequence as the other jobs.
        /// </summary>
        private void ImportCultureStrings()
        {
            try
            {
                EnabledDisabled(false);
                ImportDefaultCultureStringSettings importCultureStrings = new ImportDefaultCultureStringSettings();
                if (importCultureStrings.Import())
                {
                    MessageBox.Show("Import done successfully!!", "Dorneno Kcs", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Failed to import!", "Dorneno Kcs", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + "InnerException:" + ex.InnerException?.InnerException + "StackTrace:" + ex.StackTrace, "Dorneno Kcs", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            EnabledDisabled(true);
        }

		#endregion

        #region ImportSchemaData

        private void btnImportData_Click(object sender, System.EventArgs e)
        {
            ImportSchemaData();
        }

        /// <summary>
        /// Builds the importer over the native persistence manager obtained from a new
        /// PersistenceManager, then imports with no location argument.
        /// </summary>
        private void ImportSchemaData( )
        {
            try
            {
                EnabledDisabled( false );

                ImportSchemaData importSchemaData = new ImportSchemaData(new PersistenceManager().NativePersistenceManager());
                if (importSchemaData.Import())
                {
                    MessageBox.Show("Import done successfully!!", "Dorneno Kcs", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Failed to import!", "Dorneno Kcs", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + System.Environment.NewLine + "InnerException:" + ex.InnerException?.InnerException + "StackTrace:" + ex.StackTrace, "Dorneno Kcs", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            EnabledDisabled( true );
        }
        #endregion
               
		#endregion

		
		#region Dispose

		/// <summary>
		/// Releases the designer container only on explicit disposal (disposing true); base.Dispose
		/// runs in both cases so the form's own resources are freed.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code
		
		#region InitializeComponent
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnCancel = new System.Windows.Forms.Button();
			this.fbdImportLocation = new System.Windows.Forms.FolderBrowserDialog();
			this.btnImportDefHandlerSettings = new System.Windows.Forms.Button();
			this.btnImportDefApplicationSettings = new System.Windows.Forms.Button();
			this.gbxButtons = new System.Windows.Forms.GroupBox();
            this.btnImportData = new System.Windows.Forms.Button();
            this.btnImportDefaultPrivilegeSet = new System.Windows.Forms.Button();
			this.btnImportDefaultReportDetail = new System.Windows.Forms.Button();
			this.btnImportDefaultCultureStrings = new System.Windows.Forms.Button();
            this.btnImportDefaultMasterPrivileges = new System.Windows.Forms.Button();
			this.gbSchemaData = new System.Windows.Forms.GroupBox();
			this.pgbProgress = new System.Windows.Forms.ProgressBar();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.txtImportLocation = new System.Windows.Forms.TextBox();
            this.lblImportLocation = new System.Windows.Forms.Label();
            
            this.gbxButtons.SuspendLayout();
			this.gbSchemaData.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(12, 426);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(181, 30);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			//
			// btnImportDefHandlerSettings
			//
			this.btnImportDefHandlerSettings.Location = new System.Drawing.Point(12, 58);
			this.btnImportDefHandlerSettings.Name = "btnImportDefHandlerSettings";
			this.btnImportDefHandlerSettings.Size = new System.Drawing.Size(181, 30);
			this.btnImportDefHandlerSettings.TabIndex = 0;
			this.btnImportDefHandlerSettings.Text = "Import Default Handler Settings";
			this.btnImportDefHandlerSettings.UseVisualStyleBackColor = true;
			this.btnImportDefHandlerSettings.Click += new System.EventHandler(this.btnImportDefHandlerSettings_Click);
			//
			// btnImportDefApplicationSettings
			//
			this.btnImportDefApplicationSettings.Location = new System.Drawing.Point(12, 92);
			this.btnImportDefApplicationSettings.Name = "btnImportDefApplicationSettings";
			this.btnImportDefApplicationSettings.Size = new System.Drawing.Size(181, 30);
			this.btnImportDefApplicationSettings.TabIndex = 0;
			this.btnImportDefApplicationSettings.Text = "Import Default Application Settings";
			this.btnImportDefApplicationSettings.UseVisualStyleBackColor = true;
			this.btnImportDefApplicationSettings.Click += new System.EventHandler(this.btnImportDefApplicationSettings_Click);
			// 
			// gbxButtons
			// 
			this.gbxButtons.Controls.Add(this.btnImportData);
            this.gbxButtons.Controls.Add(this.btnImportDefaultPrivilegeSet);
			this.gbxButtons.Controls.Add(this.btnImportDefaultReportDetail);
			this.gbxButtons.Controls.Add(this.btnImportDefaultCultureStrings);
			this.gbxButtons.Controls.Add(this.btnCancel);
            this.gbxButtons.Controls.Add(this.btnImportDefaultMasterPrivileges);
			this.gbxButtons.Controls.Add(this.btnImportDefApplicationSettings);
			this.gbxButtons.Controls.Add(this.btnImportDefHandlerSettings);
			this.gbxButtons.Dock = System.Windows.Forms.DockStyle.Right;
			this.gbxButtons.Location = new System.Drawing.Point(690, 0);
			this.gbxButtons.Name = "gbxButtons";
			this.gbxButtons.Size = new System.Drawing.Size(203, 463);
			this.gbxButtons.TabIndex = 3;
			this.gbxButtons.TabStop = false;

            //
            // btnImportData
            //
            this.btnImportData.Location = new System.Drawing.Point(12, 22);
            this.btnImportData.Name = "btnImportData";
            this.btnImportData.Size = new System.Drawing.Size(181, 30);
            this.btnImportData.TabIndex = 6;
            this.btnImportData.Text = "Import Schema Data";
            this.btnImportData.UseVisualStyleBackColor = true;
            this.btnImportData.Click += new System.EventHandler(this.btnImportData_Click);

            // 
            // btnImportDefaultPrivilegeSet
            // 
            this.btnImportDefaultPrivilegeSet.Location = new System.Drawing.Point(12, 235);
            this.btnImportDefaultPrivilegeSet.Name = "btnImportDefaultPrivilegeSet";
            this.btnImportDefaultPrivilegeSet.Size = new System.Drawing.Size(181, 30);
            this.btnImportDefaultPrivilegeSet.TabIndex = 4;
            this.btnImportDefaultPrivilegeSet.Text = "Import Default PrivilegeSet";
            this.btnImportDefaultPrivilegeSet.UseVisualStyleBackColor = true;
            this.btnImportDefaultPrivilegeSet.Click += new System.EventHandler(this.btnImportDefaultPrivilegeSet_Click);
			// 
			// btnImportDefaultReportDetail
			// 
			this.btnImportDefaultReportDetail.Location = new System.Drawing.Point(12, 201);
			this.btnImportDefaultReportDetail.Name = "btnImportDefaultReportDetail";
			this.btnImportDefaultReportDetail.Size = new System.Drawing.Size(181, 30);
			this.btnImportDefaultReportDetail.TabIndex = 4;
			this.btnImportDefaultReportDetail.Text = "Import Default Report Detail";
			this.btnImportDefaultReportDetail.UseVisualStyleBackColor = true;
			this.btnImportDefaultReportDetail.Click += new System.EventHandler(this.btnImportDefaultReportDetail_Click);
			//
			// btnImportDefaultCultureStrings
			// 
			this.btnImportDefaultCultureStrings.Location = new System.Drawing.Point(12, 160);
			this.btnImportDefaultCultureStrings.Name = "btnImportDefaultCultureStrings";
			this.btnImportDefaultCultureStrings.Size = new System.Drawing.Size(179, 37);
			this.btnImportDefaultCultureStrings.TabIndex = 3;
			this.btnImportDefaultCultureStrings.Text = "Import Default CultureString";
			this.btnImportDefaultCultureStrings.UseVisualStyleBackColor = true;
			this.btnImportDefaultCultureStrings.Click += new System.EventHandler(this.btnImportDefaultCultureStrings_Click);
            // 
            // btnImportDefaultMasterPrivileges
            // 
            this.btnImportDefaultMasterPrivileges.Location = new System.Drawing.Point(12, 126);
            this.btnImportDefaultMasterPrivileges.Name = "btnImportDefaultMasterPrivileges";
            this.btnImportDefaultMasterPrivileges.Size = new System.Drawing.Size(181, 30);
            this.btnImportDefaultMasterPrivileges.TabIndex = 0;
            this.btnImportDefaultMasterPrivileges.Text = "Import Default Master Privileges";
            this.btnImportDefaultMasterPrivileges.UseVisualStyleBackColor = true;
            this.btnImportDefaultMasterPrivileges.Click += new System.EventHandler(this.btnImportDefaultMasterPrivileges_Click);
            // 
			// gBSchemaData
			// 
			this.gbSchemaData.Controls.Add(this.pgbProgress);
			this.gbSchemaData.Controls.Add(this.btnBrowse);
			this.gbSchemaData.Controls.Add(this.txtImportLocation);
			this.gbSchemaData.Controls.Add(this.lblImportLocation);
			this.gbSchemaData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbSchemaData.Location = new System.Drawing.Point(0, 0);
			this.gbSchemaData.Name = "gbSchemaData";
			this.gbSchemaData.Size = new System.Drawing.Size(690, 463);
			this.gbSchemaData.TabIndex = 4;
			this.gbSchemaData.TabStop = false;
			this.gbSchemaData.Text = "Import Kcs Domain Schema/Default Handler Settings";
			// 
			// pgbProgress
			// 
			this.pgbProgress.Location = new System.Drawing.Point(6, 426);
			this.pgbProgress.Name = "pgbProgress";
			this.pgbProgress.Size = new System.Drawing.Size(678, 31);
			this.pgbProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.pgbProgress.TabIndex = 4;
			this.pgbProgress.Visible = false;
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(599, 51);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(34, 20);
			this.btnBrowse.TabIndex = 3;
			this.btnBrowse.Text = "...";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			//
			// txtImportLocation
			//
			this.txtImportLocation.Location = new System.Drawing.Point(96, 52);
			this.txtImportLocation.Name = "txtImportLocation";
			this.txtImportLocation.Size = new System.Drawing.Size(497, 20);
			this.txtImportLocation.TabIndex = 2;
			// 
			// lblImportLocation
			// 
			this.lblImportLocation.AutoSize = true;
			this.lblImportLocation.Location = new System.Drawing.Point(10, 55);
			this.lblImportLocation.Name = "lblImportLocation";
			this.lblImportLocation.Size = new System.Drawing.Size(80, 13);
			this.lblImportLocation.TabIndex = 1;
			this.lblImportLocation.Text = "Import Location";

			// 
			// frmSchemaImporter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(893, 463);
			this.Controls.Add(this.gbSchemaData);
			this.Controls.Add(this.gbxButtons);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSchemaImporter";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Import Kcs Domain Schema";
			this.gbxButtons.ResumeLayout(false);
			this.gbSchemaData.ResumeLayout(false);
			this.gbSchemaData.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

        #endregion
	}
}
