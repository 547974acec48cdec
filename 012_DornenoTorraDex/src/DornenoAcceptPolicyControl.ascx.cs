/*
 * A user control that shows the terms and privacy policy texts and records when the user accepts
 * them. Page_Load fills the labels and the button from localized strings. The accept click stores
 * the acceptance time in the app config and sends the user back to the ReturnUrl query value. That
 * value is used only if IsLocalUrl accepts it; otherwise the user goes to the default page.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Diagnostics;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

using WelteRia;

namespace Dorneno.TorraDex
{
    public class DornenoAcceptPolicyControl : System.Web.UI.UserControl
    {
        protected Label lblTermsConditions;
        protected Label lblPrivacyStatement;

        protected Button btnAcceptPolicy;

        private Dorneno.DornenoApp.App m_App;
        /// <summary>
        /// Looked up from Common on first use and cached for the rest of this control's lifetime.
        /// </summary>
        private Dorneno.DornenoApp.App App
        {
            get
            {
                if (m_App == null)
                {
                    m_App = Common.DornenoApp;
                }
                return m_App;
            }
        }

        private string RedirectUrl
        {
            get
            {
                string redirectUrl = Common.GetSafeHtmlQueryString("ReturnUrl");
                if (string.IsNullOrEmpty(redirectUrl) || !IsLocalUrl(redirectUrl))
                {
                    redirectUrl = Common.DefaultPage;
                }

                return redirectUrl;
            }
        }

        /// <summary>
        /// Accepts a URL only if it passes every check in turn: no leading whitespace or backslash,
        /// no control characters, no leading "//" or "/\", and it parses as a relative Uri. For
        /// example "Default.aspx" passes, while "//host/x" fails at the prefix check.
        /// </summary>
        private static bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url) || char.IsWhiteSpace(url[0]) || url[0] == '\\')
            {
                return false;
            }
            foreach (char c in url)
            {
                if (char.IsControl(c))
                {
                    return false;
                }
            }
            if (url.Length > 1 && url[0] == '/' && (url[1] == '/' || url[1] == '\\'))
            {
                return false;
            }
            Uri uri;
            return Uri.TryCreate(url, UriKind.Relative, out uri);
        }

        public string TermAndConditionsUrl
        {
            get
            {
                // Builds a per-language page path, so "en" gives "SaaS/Terms/terms-en.htm".
                return "SaaS/Terms/terms-" + App.User.Language + ".htm";
			}
        }

        public string PrivacyStatementUrl
        {
            get
            {
                return "SaaS/Terms/privacy-" + App.User.Language + ".htm";
			}
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            ApplyResource();
        }

        protected void btnAcceptPolicy_Click(object sender, EventArgs e)
        {
            try
            {
                // The acceptance time is stored before the redirect, because the redirect ends
                // normal processing of the handler.
                App.Config.FirstTimePolicyAccepted = DateTime.Now;
                Response.Redirect(RedirectUrl);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            
        }

        /// <summary>
        /// Any failure while loading the strings is written to Trace and the labels keep their
        /// markup text.
        /// </summary>
        private void ApplyResource()
        {
            try
            {
                this.lblTermsConditions.Text = App.LoadString("TERMS_CONDITION_TEXT");
                this.lblPrivacyStatement.Text = App.LoadString("PRIVACY_STATEMENT_TEXT");
                this.btnAcceptPolicy.Text = App.LoadString("ACCEPT_POLICY_TEXT");
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
    }
}
