/*
 * Serves the admin login page, which anonymous users must be able to reach. A first load by a user
 * who is already signed in is redirected: to the password-change page if the password has expired,
 * otherwise through logout back to this page, unless an OTP dialog was requested. Every load then
 * applies the cookie language and culture and shows the application title.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Globalization;
using System.Threading;
using Dorneno.EvdaBex;
using Dorneno.ADFS;

namespace Dorneno.QuanoBex
{
    public partial class Login : AdminBasePage
    {
        /// <summary>
        /// Turning off the authentication requirement lets anonymous users load this page instead
        /// of being sent back to it.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            // Bug 26696: Prevent infinite loop
            NeedsAuthentication = false;
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            System.Web.HttpContext httpContext = System.Web.HttpContext.Current;
            DornenoGlobal.WriteStandardHtmlHeaderTags(httpContext);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if ((!IsPostBack) && (User.Identity.IsAuthenticated))
            {
                // Bug 31278: Allow users that need to change their password from an expired state to do this
                //            in the admin application if this option has been selected in the web config.
                bool bShowOTPDialog = (string.Compare(Request.QueryString["action"], "SHOWOTP", true) == 0);

                if (DornenoApp.User.PasswordExpired)
                {
                    Response.Redirect("Member.aspx?action=EXPIREPASSWORD&RedirectToAdminLoginPage=true");
                }
                else if (!bShowOTPDialog)
                {
                    // After logout the redirected request arrives unauthenticated, so this branch
                    // does not run again.
                    QuanoBexGlobal.Logout();
                    Response.Redirect("Login.aspx");
                }
            }

            HttpCookie cookie = QuanoBexGlobal.GetUserLanguageCookie(QuanoBexGlobal.Application.Config.DefaultLanguage);

            if (string.Compare(Resources.Language, cookie.Value, true) != 0)
            {
                Resources.LanguageChanged = true;
            }

            Resources.Language = cookie.Value;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(QuanoBexGlobal.GetLanguageForCulture(Resources.Language));

            // Resources is given the app before the title is loaded, and the title is HTML-encoded
            // for the literal.
            Resources.DornenoApp = DornenoApp;
            litAppTitle.Text = DornenoGlobal.HtmlEncode(Resources.LoadString("APPLICATION_TITLE"));
        }
    }
}
