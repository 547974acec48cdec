using System;
using System.IO;
using System.Windows.Forms;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.License.Manager;

namespace Dorneno.Kcs.Configuration.Manager
{
    /// <summary>
    /// The licence of this installation: shows its state as the licence manager checks it, and
    /// registers a licence file or activates the registered licence through the licence manager,
    /// which accepts only what its check accepts.
    /// </summary>
    public class frmLicense : Form
    {
        private Label lblStatus;
        private TextBox txtLicense;
        private Button btnLoad;
        private TextBox txtActivationCode;
        private Button btnActivate;
        private FlowLayoutPanel pnlButtons;

        public frmLicense()
        {
            InitializeComponent();
            ShowLicense();
        }

        private void InitializeComponent()
        {
            this.lblStatus = new Label { Name = "lblStatus", Dock = DockStyle.Top, Height = 24 };
            this.txtLicense = new TextBox { Name = "txtLicense", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
            this.btnLoad = new Button { Name = "btnLoad", Text = "Load license file...", AutoSize = true };
            this.txtActivationCode = new TextBox { Name = "txtActivationCode", Width = 300 };
            this.btnActivate = new Button { Name = "btnActivate", Text = "Activate", AutoSize = true };
            this.btnLoad.Click += new EventHandler(this.btnLoad_Click);
            this.btnActivate.Click += new EventHandler(this.btnActivate_Click);
            this.pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            this.pnlButtons.Controls.AddRange(new Control[] { this.btnLoad, new Label { Text = "Activation code:", AutoSize = true, Padding = new Padding(0, 8, 0, 0) }, this.txtActivationCode, this.btnActivate });

            this.ClientSize = new System.Drawing.Size(700, 400);
            this.Controls.Add(this.txtLicense);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.pnlButtons);
            this.Text = "License";
        }

        private void ShowLicense()
        {
            try
            {
                using (var licenseManager = new KcsLicenseManager())
                {
                    LicenseAuthenticationResult result = licenseManager.IsLicensed();
                    this.lblStatus.Text = "License: " + result;
                    var licenseFile = licenseManager.LicenseFile;
                    this.txtLicense.Text = licenseFile == null ? string.Empty
                        : "Type: " + licenseManager.LicenseType + Environment.NewLine
                          + "Valid: " + licenseFile.LicenseInfo.ExpiryInfo.StartDate.ToShortDateString() + " - " + licenseFile.LicenseInfo.ExpiryInfo.EndDate.ToShortDateString() + Environment.NewLine
                          + "Activated: " + licenseFile.LicenseInfo.ActivationInfo.IsActivated + Environment.NewLine
                          + "Handlers: " + licenseFile.HandlerInfoList.Count + Environment.NewLine
                          + LicenseFileXmlConverter.ToXml(licenseFile.CustomerInfo);
                }
            }
            catch (Exception ex)
            {
                this.lblStatus.Text = "License: " + ex.Message;
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "License files (*.lic;*.xml)|*.lic;*.xml|All files (*.*)|*.*" })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                using (var licenseManager = new KcsLicenseManager())
                {
                    LicenseRegistrationResult result = licenseManager.Registration(File.ReadAllText(dialog.FileName));
                    MessageBox.Show("Registration: " + result, this.Text);
                }
            }
            ShowLicense();
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            using (var licenseManager = new KcsLicenseManager())
            {
                LicenseActivationResult result = licenseManager.Activate(this.txtActivationCode.Text.Trim());
                MessageBox.Show("Activation: " + result, this.Text);
            }
            ShowLicense();
        }
    }
}
