/*
 * Fills a form with one connected system's settings when the control first loads. Label and
 * tooltip texts come from App string lookups, then values come from a ConnectSystem record chosen
 * by the ITEM_KEY query value. Rows for allowed URLs and the user-password requirement are shown
 * or hidden depending on which columns the record reports. The stored password is never written to
 * the page; only a fixed mask is.
 */
using System;
using System.Web;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace IxtaVex
{

    public partial class DornenoSystemConfigurationControl : System.Web.UI.UserControl
    {

        #region Members
        /// <summary>
        /// Set once when the control is constructed; every string and record lookup in this control
        /// goes through it.
        /// </summary>
        private App m_oApp = Dorneno.QuanoBex.QuanoBexGlobal.Application;
        #endregion

        #region Properties
        private App App { get { return m_oApp; } }
        #endregion

        #region Pagevents
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request, so postbacks keep what the user typed instead of
            // reloading it.
            if (!this.IsPostBack)
            {
                LoadLabelText();
                LoadSystemConfiguration();
            }
        }
        #endregion

        #region Methods
        private void LoadLabelText()
        {
            // Each text is looked up by its resource key; the two images get theirs through the
            // title attribute, which becomes their tooltip.
            lblSystemCode.Text = App.LoadString("SC_SYSTEMCODE_LABELTEXT");
            lblSystemDescription.Text = App.LoadString("SC_SYSTEMDESCRIPTION_LABELTEXT");
            lblSystemPWD.Text = App.LoadString("SC_PASSWORD_LABELTEXT");
            lblSystemConfirmPWD.Text = App.LoadString("SC_CONFIRMPASSWORD_LABELTEXT");
            lblSystemAllowImpersonation.Text = App.LoadString("SC_ALLOWIMPERSONATION_LABELTEXT");
            lblSystemRequireUserPwd.Text = App.LoadString("SC_REQUIREUSERPWD_LABELTEXT");
            lblClientSecret.Text = App.LoadString("SC_CLIENTSECRET_LABELTEXT");
            imgClearClientSecret.Attributes["title"] = App.LoadString("SC_CLIENTSECRET_CLEARTOOLTIP");
            imgResetClientSecret.Attributes["title"] = App.LoadString("SC_CLIENTSECRET_RESETTOOLTIP");
            lblAllowedURLs.Text = App.LoadString("SC_ALLOWEDURL_LABELTEXT");

        }

        /// <summary>
        /// Load system configuration.
        /// </summary>
        private void LoadSystemConfiguration()
        {
            var ok = Request.QueryString.Get("ITEM_KEY");
            // With no ITEM_KEY, or an empty one, the form is left blank.
            if (!String.IsNullOrEmpty(ok))
            {
                var cs = new VelviVia.Mapping.ConnectSystem(App, ok);
                if (cs != null)
                {
					txtSystemCode.Text = cs.SystemCode;
					txtSystemDescription.Text = cs.Description;
                    txtAllowedURLs.Text = cs.AllowedURLs;

                    // A fixed mask stands in for the stored password, which is never sent to the
                    // page.
                    txtSystemPWD.Attributes["value"] = "********";
                    txtSystemConfirmPWD.Attributes["value"] = "********";

                    chkSystemAllowImpersonation.Checked = cs.AllowSystemImpersonation;

                    if (!cs.ApiAllowedURLsColumnExists)
                    {
                        trAllowedURLS.Visible = false;
                    }

                    if (cs.ColumnExistForUserPassword)
                    {
                        // The hidden field records for client code whether the require-password
                        // row exists: "1" if it does, "0" if not.
                        hdnSystemRequireUserPwd.Value = "1";
                        trSystemRequiredUserPwd.Visible = true;
                        chkSystemRequireUserPwd.Checked = cs.SystemRequiresUserPassword;

                        // The require-password box is only enabled here when impersonation is
                        // allowed; otherwise its Enabled state stays as the markup set it.
                        if (chkSystemAllowImpersonation.Checked)
                        {
                            chkSystemRequireUserPwd.Enabled = true;
                        }
                    }
                    else
                    {
                        hdnSystemRequireUserPwd.Value = "0";
                        trSystemRequiredUserPwd.Visible = false;
                    }


                    if (cs.ColumnExistForUserPassword)
                    {
                        // The secret is HTML-encoded before display, and "-" marks an empty one.
                        lblClientSecretValue.Text = (cs.ApiClientSecret.Length == 0) ? "-" : DornenoGlobal.HtmlEncode(cs.ApiClientSecret);
                    }

                    // Hide Clear Client Secret Image if lblApiClientSecret is empty
                    if (lblClientSecretValue.Text.Length == 1)
                    {
                        imgClearClientSecret.Style.Add("display", "none");
                    }
                }
            }
        }
        #endregion
    }
}
