using Dorneno.Kcs.Configuration.Manager.UI.Tools;
using System.Drawing;
using System.Windows.Forms;

namespace Dorneno.Kcs.Configuration.Manager
{
    public class frmAdmin : Form
    {
        #region Windows Form Designer generated code


        private System.ComponentModel.IContainer components = null;
        private MenuStrip menuStrip;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusLabel;
        private ToolTip toolTip;
        private ToolStripMenuItem schemaToolStripMenuItem;
        private ToolStripMenuItem userToolStripMenuItem;
        private ToolStripMenuItem uIToolStripMenuItem;
        private ToolStripMenuItem reportToolStripMenuItem;
        private ToolStripMenuItem reportsToolStripMenuItem;
        private ToolStripMenuItem cultureStringsToolStripMenuItem;
        private ToolStripMenuItem settingToolStripMenuItem;
        private ToolStripMenuItem handlerSettingsToolStripMenuItem1;
        private ToolStripMenuItem applicationSettingsToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem applicationCategoryToolStripMenuItem;
        private ToolStripMenuItem databaseToolStripMenuItem;
        private ToolStripMenuItem importExportToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem dBMergeToolToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem8;
        private ToolStripMenuItem xsltParserToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem10;
        private ToolStripMenuItem aDConvertToolToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem11;
        private ToolStripMenuItem reportConvertToolToolStripMenuItem;
        private ToolStripMenuItem reportDataCorrectionToolStripMenuItem;
        private ToolStripMenuItem dBQueryToolToolStripMenuItem;
        private ToolStripMenuItem customMenuToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem schemaCorrectionToolToolStripMenuItem;
        private ToolStripMenuItem generateNewIdToolToolStripMenuItem;
        private ToolStripMenuItem socialMediaToolToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem licenseToolStripMenuItem;
        private ToolStripMenuItem dataMaskingToolToolStripMenuItem;
        private ToolStripMenuItem dataAnonymizationToolToolStripMenuItem;
        private ToolStripMenuItem dataInsertionToolToolStripMenuItem;
        private ToolStripMenuItem departmentIDCorrectToolToolStripMenuItem;
        private ToolStripMenuItem schemaImporterToolStripMenuItem;
        private ToolStripMenuItem employeeImportExportToolStripMenuItem;
        private ToolStripMenuItem settingComparerToolToolStripMenuItem;
        private ToolStripMenuItem importPhoneNumberToolStripMenuItem;
        private ToolStripMenuItem duplicateFinderToolStripMenuItem;
        private ToolStripMenuItem switchAuthenticationModeToolStripMenuItem;
        private ToolStripMenuItem localADUserConvertToolToolStripMenuItem;
        private ToolStripMenuItem localADGroupConvertToolToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem cloudADUserConvertToolToolStripMenuItem;
        private ToolStripMenuItem cloudADGroupConvertToolToolStripMenuItem;
        private ToolStripMenuItem syncToolToolStripMenuItem;
        private ToolStripMenuItem localToCloudSyncToolToolStripMenuItem;
        private ToolStripMenuItem reportSyncToolToolStripMenuItem;

        public frmAdmin()
        {
            InitializeComponent();
        }

        private void schemaImporterToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            frmSchemaImporter form = new frmSchemaImporter();
            form.MdiParent = this;
            form.Show();
        }

        private void userToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmUser form = new frmUser();
                form.MdiParent = this;
                form.Show();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }


        private void reportsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmReport form = new frmReport();
                form.MdiParent = this;
                form.Show();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void cultureStringsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmCultureString form = new frmCultureString();
                form.MdiParent = this;
                form.Show();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void dBMergeToolToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmDBMergetTool form = new frmDBMergetTool();
                form.MdiParent = this;
                form.Show();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void handlerSettingsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmHandlerSettings form = new frmHandlerSettings();
                form.MdiParent = this;
                form.Show();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void applicationSettingsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmApplicationSettings form = new frmApplicationSettings();
                form.MdiParent = this;
                form.Show();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void applicationCategoryToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmApplicationCategory form = new frmApplicationCategory();
                form.MdiParent = this;
                form.Show();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void settingComparerToolToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmSettingsComparer form = new frmSettingsComparer();
                form.MdiParent = this;
                form.Show();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void xsltParserToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmXsltParser form = new frmXsltParser();
                form.MdiParent = this;
                form.Show();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void localADUserConvertToolToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmADConvertTool form = new frmADConvertTool();
                form.MdiParent = this;
                form.Show();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void localADGroupConvertToolToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmADUserGroupConvertTool form = new frmADUserGroupConvertTool();
                form.MdiParent = this;
                form.Show();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void cloudADUserConvertToolToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmCloudADConvertTool form = new frmCloudADConvertTool();
                form.MdiParent = this;
                form.Show();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void cloudADGroupConvertToolToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmCloudADUserGroupConvertTool form = new frmCloudADUserGroupConvertTool();
                form.MdiParent = this;
                form.Show();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void reportConvertToolToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmReportConvertTool form = new frmReportConvertTool();
                form.MdiParent = this;
                form.Show();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void reportDataCorrectionToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmDataCorrectionTool form = new frmDataCorrectionTool();
                form.MdiParent = this;
                form.Show();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void dBQueryToolToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmDBQueryTool form = new frmDBQueryTool();
                form.MdiParent = this;
                form.Show();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void customMenuToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmCustomMenuContent form = new frmCustomMenuContent();
                form.MdiParent = this;
                form.Show();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void schemaCorrectionToolToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmSchemaCorrectionTool form = new frmSchemaCorrectionTool();
                form.MdiParent = this;
                form.Show();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void generateNewIdToolToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmGenerateNewIdTool form = new frmGenerateNewIdTool();
                form.MdiParent = this;
                form.Show();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void socialMediaToolToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmFacebookTool form = new UI.Tools.frmFacebookTool();
                form.MdiParent = this;
                form.Show();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void licenseToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmLicense form = new frmLicense();
                form.MdiParent = this;
                form.Show();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void frmAdmin_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            System.Windows.Forms.Application.Exit();
        }

        private void dataMaskingToolToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmDataMaskingTool form = new frmDataMaskingTool();
                form.MdiParent = this;
                form.Show();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void dataAnonymizationToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmDataAnonymiseTool form = new frmDataAnonymiseTool();
                form.MdiParent = this;
                form.Show();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }


        private void dataInsertionToolToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmDataInsertionTool form = new frmDataInsertionTool();
                form.MdiParent = this;
                form.Show();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void departmentIDCorrectToolToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmDepartmentIdCorrectionTool form = new frmDepartmentIdCorrectionTool();
                form.MdiParent = this;
                form.Show();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void employeeImportExportToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmImportExportEmployee form = new frmImportExportEmployee();
                form.MdiParent = this;
                form.Show();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void importPhoneNumberToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmImportCallerIdTool form = new frmImportCallerIdTool();
                form.MdiParent = this;
                form.Show();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void duplicateFinderToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmDuplicateFinderTool form = new frmDuplicateFinderTool();
                form.MdiParent = this;
                form.Show();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void switchAuthenticationModeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmSwithAuthenticationMode form = new UI.Tools.frmSwithAuthenticationMode();
                form.MdiParent = this;
                form.Show();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void localToCloudSyncToolToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmLocalToCloudSyncTool form = new frmLocalToCloudSyncTool();
                form.MdiParent = this;
                form.Show();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void reportSyncToolToolStripMenuItem_Click_1(object sender, System.EventArgs e)
        {
            try
            {
                frmDataMigrationToRportTool form = new frmDataMigrationToRportTool();
                form.MdiParent = this;
                form.Show();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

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
            this.components = new System.ComponentModel.Container();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.schemaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cultureStringsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.handlerSettingsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.applicationSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.applicationCategoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.databaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.schemaImporterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.employeeImportExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingComparerToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importPhoneNumberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.dBMergeToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dBQueryToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.xsltParserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.aDConvertToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.localADUserConvertToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.localADGroupConvertToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.cloudADUserConvertToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cloudADGroupConvertToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.syncToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.localToCloudSyncToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportConvertToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateNewIdToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.reportDataCorrectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.schemaCorrectionToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataInsertionToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.socialMediaToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.licenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataMaskingToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataAnonymizationToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.departmentIDCorrectToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.duplicateFinderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.switchAuthenticationModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.reportSyncToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.GripMargin = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.menuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.schemaToolStripMenuItem,
            this.databaseToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Padding = new System.Windows.Forms.Padding(10, 4, 0, 4);
            this.menuStrip.Size = new System.Drawing.Size(1622, 56);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "MenuStrip";
            // 
            // schemaToolStripMenuItem
            // 
            this.schemaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userToolStripMenuItem,
            this.uIToolStripMenuItem,
            this.reportToolStripMenuItem,
            this.settingToolStripMenuItem});
            this.schemaToolStripMenuItem.Name = "schemaToolStripMenuItem";
            this.schemaToolStripMenuItem.Size = new System.Drawing.Size(224, 48);
            this.schemaToolStripMenuItem.Text = "Configuration";
            // 
            // userToolStripMenuItem
            // 
            this.userToolStripMenuItem.Name = "userToolStripMenuItem";
            this.userToolStripMenuItem.Size = new System.Drawing.Size(278, 54);
            this.userToolStripMenuItem.Text = "User";
            this.userToolStripMenuItem.Click += new System.EventHandler(this.userToolStripMenuItem_Click);
            // 
            // uIToolStripMenuItem
            // 
            this.uIToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cultureStringsToolStripMenuItem,
            this.customMenuToolStripMenuItem});
            this.uIToolStripMenuItem.Name = "uIToolStripMenuItem";
            this.uIToolStripMenuItem.Size = new System.Drawing.Size(278, 54);
            this.uIToolStripMenuItem.Text = "UI";
            // 
            // cultureStringsToolStripMenuItem
            // 
            this.cultureStringsToolStripMenuItem.Name = "cultureStringsToolStripMenuItem";
            this.cultureStringsToolStripMenuItem.Size = new System.Drawing.Size(378, 54);
            this.cultureStringsToolStripMenuItem.Text = "Culture Strings";
            this.cultureStringsToolStripMenuItem.Click += new System.EventHandler(this.cultureStringsToolStripMenuItem_Click);
            // 
            // customMenuToolStripMenuItem
            // 
            this.customMenuToolStripMenuItem.Name = "customMenuToolStripMenuItem";
            this.customMenuToolStripMenuItem.Size = new System.Drawing.Size(378, 54);
            this.customMenuToolStripMenuItem.Text = "Custom Menu";
            this.customMenuToolStripMenuItem.Click += new System.EventHandler(this.customMenuToolStripMenuItem_Click);
            // 
            // reportToolStripMenuItem
            // 
            this.reportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reportsToolStripMenuItem});
            this.reportToolStripMenuItem.Name = "reportToolStripMenuItem";
            this.reportToolStripMenuItem.Size = new System.Drawing.Size(278, 54);
            this.reportToolStripMenuItem.Text = "Report";
            // 
            // reportsToolStripMenuItem
            // 
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            this.reportsToolStripMenuItem.Size = new System.Drawing.Size(273, 54);
            this.reportsToolStripMenuItem.Text = "Report";
            this.reportsToolStripMenuItem.Click += new System.EventHandler(this.reportsToolStripMenuItem_Click);
            // 
            // settingToolStripMenuItem
            // 
            this.settingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.handlerSettingsToolStripMenuItem1,
            this.toolStripMenuItem4,
            this.applicationSettingsToolStripMenuItem,
            this.applicationCategoryToolStripMenuItem});
            this.settingToolStripMenuItem.Name = "settingToolStripMenuItem";
            this.settingToolStripMenuItem.Size = new System.Drawing.Size(278, 54);
            this.settingToolStripMenuItem.Text = "Setting";
            // 
            // handlerSettingsToolStripMenuItem1
            // 
            this.handlerSettingsToolStripMenuItem1.Name = "handlerSettingsToolStripMenuItem1";
            this.handlerSettingsToolStripMenuItem1.Size = new System.Drawing.Size(463, 54);
            this.handlerSettingsToolStripMenuItem1.Text = "Handler Settings";
            this.handlerSettingsToolStripMenuItem1.Click += new System.EventHandler(this.handlerSettingsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(460, 6);
            // 
            // applicationSettingsToolStripMenuItem
            // 
            this.applicationSettingsToolStripMenuItem.Name = "applicationSettingsToolStripMenuItem";
            this.applicationSettingsToolStripMenuItem.Size = new System.Drawing.Size(463, 54);
            this.applicationSettingsToolStripMenuItem.Text = "Application Settings";
            this.applicationSettingsToolStripMenuItem.Click += new System.EventHandler(this.applicationSettingsToolStripMenuItem_Click);
            // 
            // applicationCategoryToolStripMenuItem
            // 
            this.applicationCategoryToolStripMenuItem.Name = "applicationCategoryToolStripMenuItem";
            this.applicationCategoryToolStripMenuItem.Size = new System.Drawing.Size(463, 54);
            this.applicationCategoryToolStripMenuItem.Text = "Application Category";
            this.applicationCategoryToolStripMenuItem.Click += new System.EventHandler(this.applicationCategoryToolStripMenuItem_Click);
            // 
            // databaseToolStripMenuItem
            // 
            this.databaseToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importExportToolStripMenuItem,
            this.toolStripMenuItem3,
            this.dBMergeToolToolStripMenuItem,
            this.dBQueryToolToolStripMenuItem,
            this.toolStripMenuItem8,
            this.xsltParserToolStripMenuItem,
            this.toolStripMenuItem10,
            this.aDConvertToolToolStripMenuItem,
            this.syncToolToolStripMenuItem,
            this.reportConvertToolToolStripMenuItem,
            this.generateNewIdToolToolStripMenuItem,
            this.toolStripMenuItem11,
            this.reportDataCorrectionToolStripMenuItem,
            this.schemaCorrectionToolToolStripMenuItem,
            this.dataInsertionToolToolStripMenuItem,
            this.toolStripMenuItem1,
            this.socialMediaToolToolStripMenuItem,
            this.toolStripMenuItem2,
            this.licenseToolStripMenuItem,
            this.dataMaskingToolToolStripMenuItem,
            this.dataAnonymizationToolToolStripMenuItem,
            this.departmentIDCorrectToolToolStripMenuItem,
            this.duplicateFinderToolStripMenuItem,
            this.switchAuthenticationModeToolStripMenuItem});
            this.databaseToolStripMenuItem.Name = "databaseToolStripMenuItem";
            this.databaseToolStripMenuItem.Size = new System.Drawing.Size(111, 48);
            this.databaseToolStripMenuItem.Text = "Tools";
            // 
            // importExportToolStripMenuItem
            // 
            this.importExportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.schemaImporterToolStripMenuItem,
            this.employeeImportExportToolStripMenuItem,
            this.settingComparerToolToolStripMenuItem,
            this.importPhoneNumberToolStripMenuItem});
            this.importExportToolStripMenuItem.Name = "importExportToolStripMenuItem";
            this.importExportToolStripMenuItem.Size = new System.Drawing.Size(559, 54);
            this.importExportToolStripMenuItem.Text = "Import/Export";
            // 
            // schemaImporterToolStripMenuItem
            // 
            this.schemaImporterToolStripMenuItem.Name = "schemaImporterToolStripMenuItem";
            this.schemaImporterToolStripMenuItem.Size = new System.Drawing.Size(386, 54);
            this.schemaImporterToolStripMenuItem.Text = "Schema";
            this.schemaImporterToolStripMenuItem.Click += new System.EventHandler(this.schemaImporterToolStripMenuItem_Click);
            // 
            // employeeImportExportToolStripMenuItem
            // 
            this.employeeImportExportToolStripMenuItem.Name = "employeeImportExportToolStripMenuItem";
            this.employeeImportExportToolStripMenuItem.Size = new System.Drawing.Size(386, 54);
            this.employeeImportExportToolStripMenuItem.Text = "Employee";
            this.employeeImportExportToolStripMenuItem.Click += new System.EventHandler(this.employeeImportExportToolStripMenuItem_Click);
            // 
            // settingComparerToolToolStripMenuItem
            // 
            this.settingComparerToolToolStripMenuItem.Name = "settingComparerToolToolStripMenuItem";
            this.settingComparerToolToolStripMenuItem.Size = new System.Drawing.Size(386, 54);
            this.settingComparerToolToolStripMenuItem.Text = "Setting";
            this.settingComparerToolToolStripMenuItem.Click += new System.EventHandler(this.settingComparerToolToolStripMenuItem_Click);
            // 
            // importPhoneNumberToolStripMenuItem
            // 
            this.importPhoneNumberToolStripMenuItem.Name = "importPhoneNumberToolStripMenuItem";
            this.importPhoneNumberToolStripMenuItem.Size = new System.Drawing.Size(386, 54);
            this.importPhoneNumberToolStripMenuItem.Text = "Phone Number";
            this.importPhoneNumberToolStripMenuItem.Click += new System.EventHandler(this.importPhoneNumberToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(556, 6);
            // 
            // dBMergeToolToolStripMenuItem
            // 
            this.dBMergeToolToolStripMenuItem.Name = "dBMergeToolToolStripMenuItem";
            this.dBMergeToolToolStripMenuItem.Size = new System.Drawing.Size(559, 54);
            this.dBMergeToolToolStripMenuItem.Text = "DB Merge Tool";
            this.dBMergeToolToolStripMenuItem.Click += new System.EventHandler(this.dBMergeToolToolStripMenuItem_Click);
            // 
            // dBQueryToolToolStripMenuItem
            // 
            this.dBQueryToolToolStripMenuItem.Name = "dBQueryToolToolStripMenuItem";
            this.dBQueryToolToolStripMenuItem.Size = new System.Drawing.Size(559, 54);
            this.dBQueryToolToolStripMenuItem.Text = "DB Query Tool";
            this.dBQueryToolToolStripMenuItem.Click += new System.EventHandler(this.dBQueryToolToolStripMenuItem_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(556, 6);
            // 
            // xsltParserToolStripMenuItem
            // 
            this.xsltParserToolStripMenuItem.Name = "xsltParserToolStripMenuItem";
            this.xsltParserToolStripMenuItem.Size = new System.Drawing.Size(559, 54);
            this.xsltParserToolStripMenuItem.Text = "Xslt Parser";
            this.xsltParserToolStripMenuItem.Click += new System.EventHandler(this.xsltParserToolStripMenuItem_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(556, 6);
            // 
            // aDConvertToolToolStripMenuItem
            // 
            this.aDConvertToolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.localADUserConvertToolToolStripMenuItem,
            this.localADGroupConvertToolToolStripMenuItem,
            this.toolStripMenuItem5,
            this.cloudADUserConvertToolToolStripMenuItem,
            this.cloudADGroupConvertToolToolStripMenuItem});
            this.aDConvertToolToolStripMenuItem.Name = "aDConvertToolToolStripMenuItem";
            this.aDConvertToolToolStripMenuItem.Size = new System.Drawing.Size(559, 54);
            this.aDConvertToolToolStripMenuItem.Text = "AD Convert Tool";
            // 
            // localADUserConvertToolToolStripMenuItem
            // 
            this.localADUserConvertToolToolStripMenuItem.Name = "localADUserConvertToolToolStripMenuItem";
            this.localADUserConvertToolToolStripMenuItem.Size = new System.Drawing.Size(599, 54);
            this.localADUserConvertToolToolStripMenuItem.Text = "Local - AD User Convert Tool";
            this.localADUserConvertToolToolStripMenuItem.Click += new System.EventHandler(this.localADUserConvertToolToolStripMenuItem_Click);
            // 
            // localADGroupConvertToolToolStripMenuItem
            // 
            this.localADGroupConvertToolToolStripMenuItem.Name = "localADGroupConvertToolToolStripMenuItem";
            this.localADGroupConvertToolToolStripMenuItem.Size = new System.Drawing.Size(599, 54);
            this.localADGroupConvertToolToolStripMenuItem.Text = "Local - AD Group Convert Tool";
            this.localADGroupConvertToolToolStripMenuItem.Click += new System.EventHandler(this.localADGroupConvertToolToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(596, 6);
            // 
            // cloudADUserConvertToolToolStripMenuItem
            // 
            this.cloudADUserConvertToolToolStripMenuItem.Name = "cloudADUserConvertToolToolStripMenuItem";
            this.cloudADUserConvertToolToolStripMenuItem.Size = new System.Drawing.Size(599, 54);
            this.cloudADUserConvertToolToolStripMenuItem.Text = "Cloud - AD User Convert Tool";
            this.cloudADUserConvertToolToolStripMenuItem.Click += new System.EventHandler(this.cloudADUserConvertToolToolStripMenuItem_Click);
            // 
            // cloudADGroupConvertToolToolStripMenuItem
            // 
            this.cloudADGroupConvertToolToolStripMenuItem.Name = "cloudADGroupConvertToolToolStripMenuItem";
            this.cloudADGroupConvertToolToolStripMenuItem.Size = new System.Drawing.Size(599, 54);
            this.cloudADGroupConvertToolToolStripMenuItem.Text = "Cloud - AD Group Convert Tool";
            this.cloudADGroupConvertToolToolStripMenuItem.Click += new System.EventHandler(this.cloudADGroupConvertToolToolStripMenuItem_Click);
            // 
            // syncToolToolStripMenuItem
            // 
            this.syncToolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.localToCloudSyncToolToolStripMenuItem,
            this.reportSyncToolToolStripMenuItem});
            this.syncToolToolStripMenuItem.Name = "syncToolToolStripMenuItem";
            this.syncToolToolStripMenuItem.Size = new System.Drawing.Size(559, 54);
            this.syncToolToolStripMenuItem.Text = "Sync Tool";
            // 
            // localToCloudSyncToolToolStripMenuItem
            // 
            this.localToCloudSyncToolToolStripMenuItem.Name = "localToCloudSyncToolToolStripMenuItem";
            this.localToCloudSyncToolToolStripMenuItem.Size = new System.Drawing.Size(508, 54);
            this.localToCloudSyncToolToolStripMenuItem.Text = "Local to Cloud Sync Tool";
            this.localToCloudSyncToolToolStripMenuItem.Click += new System.EventHandler(this.localToCloudSyncToolToolStripMenuItem_Click);
            // 
            // reportConvertToolToolStripMenuItem
            // 
            this.reportConvertToolToolStripMenuItem.Name = "reportConvertToolToolStripMenuItem";
            this.reportConvertToolToolStripMenuItem.Size = new System.Drawing.Size(559, 54);
            this.reportConvertToolToolStripMenuItem.Text = "Report Convert Tool";
            this.reportConvertToolToolStripMenuItem.Click += new System.EventHandler(this.reportConvertToolToolStripMenuItem_Click);
            // 
            // generateNewIdToolToolStripMenuItem
            // 
            this.generateNewIdToolToolStripMenuItem.Name = "generateNewIdToolToolStripMenuItem";
            this.generateNewIdToolToolStripMenuItem.Size = new System.Drawing.Size(559, 54);
            this.generateNewIdToolToolStripMenuItem.Text = "Generate New Id Tool";
            this.generateNewIdToolToolStripMenuItem.Click += new System.EventHandler(this.generateNewIdToolToolStripMenuItem_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(556, 6);
            // 
            // reportDataCorrectionToolStripMenuItem
            // 
            this.reportDataCorrectionToolStripMenuItem.Name = "reportDataCorrectionToolStripMenuItem";
            this.reportDataCorrectionToolStripMenuItem.Size = new System.Drawing.Size(559, 54);
            this.reportDataCorrectionToolStripMenuItem.Text = "Data Correction Tool";
            this.reportDataCorrectionToolStripMenuItem.Click += new System.EventHandler(this.reportDataCorrectionToolStripMenuItem_Click);
            // 
            // schemaCorrectionToolToolStripMenuItem
            // 
            this.schemaCorrectionToolToolStripMenuItem.Name = "schemaCorrectionToolToolStripMenuItem";
            this.schemaCorrectionToolToolStripMenuItem.Size = new System.Drawing.Size(559, 54);
            this.schemaCorrectionToolToolStripMenuItem.Text = "Schema Correction Tool";
            this.schemaCorrectionToolToolStripMenuItem.Click += new System.EventHandler(this.schemaCorrectionToolToolStripMenuItem_Click);
            // 
            // dataInsertionToolToolStripMenuItem
            // 
            this.dataInsertionToolToolStripMenuItem.Name = "dataInsertionToolToolStripMenuItem";
            this.dataInsertionToolToolStripMenuItem.Size = new System.Drawing.Size(559, 54);
            this.dataInsertionToolToolStripMenuItem.Text = "Data Insertion Tool";
            this.dataInsertionToolToolStripMenuItem.Click += new System.EventHandler(this.dataInsertionToolToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(556, 6);
            // 
            // socialMediaToolToolStripMenuItem
            // 
            this.socialMediaToolToolStripMenuItem.Name = "socialMediaToolToolStripMenuItem";
            this.socialMediaToolToolStripMenuItem.Size = new System.Drawing.Size(559, 54);
            this.socialMediaToolToolStripMenuItem.Text = "Social Media Tool";
            this.socialMediaToolToolStripMenuItem.Click += new System.EventHandler(this.socialMediaToolToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(556, 6);
            // 
            // licenseToolStripMenuItem
            // 
            this.licenseToolStripMenuItem.Name = "licenseToolStripMenuItem";
            this.licenseToolStripMenuItem.Size = new System.Drawing.Size(559, 54);
            this.licenseToolStripMenuItem.Text = "License";
            this.licenseToolStripMenuItem.Click += new System.EventHandler(this.licenseToolStripMenuItem_Click);
            // 
            // dataMaskingToolToolStripMenuItem
            // 
            this.dataMaskingToolToolStripMenuItem.Name = "dataMaskingToolToolStripMenuItem";
            this.dataMaskingToolToolStripMenuItem.Size = new System.Drawing.Size(559, 54);
            this.dataMaskingToolToolStripMenuItem.Text = "Data Masking Tool";
            this.dataMaskingToolToolStripMenuItem.Click += new System.EventHandler(this.dataMaskingToolToolStripMenuItem_Click);
            // 
            // dataAnonymizationToolToolStripMenuItem
            // 
            this.dataAnonymizationToolToolStripMenuItem.Name = "dataAnonymizationToolToolStripMenuItem";
            this.dataAnonymizationToolToolStripMenuItem.Size = new System.Drawing.Size(559, 54);
            this.dataAnonymizationToolToolStripMenuItem.Text = "Data Anonymization Tool";
            this.dataAnonymizationToolToolStripMenuItem.Click += new System.EventHandler(this.dataAnonymizationToolStripMenuItem_Click);
            // 
            // departmentIDCorrectToolToolStripMenuItem
            // 
            this.departmentIDCorrectToolToolStripMenuItem.Name = "departmentIDCorrectToolToolStripMenuItem";
            this.departmentIDCorrectToolToolStripMenuItem.Size = new System.Drawing.Size(559, 54);
            this.departmentIDCorrectToolToolStripMenuItem.Text = "Department ID correct Tool";
            this.departmentIDCorrectToolToolStripMenuItem.Click += new System.EventHandler(this.departmentIDCorrectToolToolStripMenuItem_Click);
            // 
            // duplicateFinderToolStripMenuItem
            // 
            this.duplicateFinderToolStripMenuItem.Name = "duplicateFinderToolStripMenuItem";
            this.duplicateFinderToolStripMenuItem.Size = new System.Drawing.Size(559, 54);
            this.duplicateFinderToolStripMenuItem.Text = "Duplicate Finder";
            this.duplicateFinderToolStripMenuItem.Click += new System.EventHandler(this.duplicateFinderToolStripMenuItem_Click);
            // 
            // switchAuthenticationModeToolStripMenuItem
            // 
            this.switchAuthenticationModeToolStripMenuItem.Name = "switchAuthenticationModeToolStripMenuItem";
            this.switchAuthenticationModeToolStripMenuItem.Size = new System.Drawing.Size(559, 54);
            this.switchAuthenticationModeToolStripMenuItem.Text = "Switch Authentication Mode";
            this.switchAuthenticationModeToolStripMenuItem.Click += new System.EventHandler(this.switchAuthenticationModeToolStripMenuItem_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 828);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Padding = new System.Windows.Forms.Padding(2, 0, 38, 0);
            this.statusStrip.Size = new System.Drawing.Size(1622, 54);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "StatusStrip";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(98, 41);
            this.toolStripStatusLabel.Text = "Status";
            // 
            // reportSyncToolToolStripMenuItem
            // 
            this.reportSyncToolToolStripMenuItem.Name = "reportSyncToolToolStripMenuItem";
            this.reportSyncToolToolStripMenuItem.Size = new System.Drawing.Size(508, 54);
            this.reportSyncToolToolStripMenuItem.Text = "Report sync Tool";
            this.reportSyncToolToolStripMenuItem.Click += new System.EventHandler(this.reportSyncToolToolStripMenuItem_Click_1);
            // 
            // frmAdmin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(16F, 31F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1622, 882);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Margin = new System.Windows.Forms.Padding(8);
            this.Name = "frmAdmin";
            this.Text = "Dorneno Kcs Admin";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAdmin_FormClosed);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
