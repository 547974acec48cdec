using System;
using System.Web;
using System.Web.Security;
using Dorneno.ADFS;
using Dorneno.Saml2.Event;
using Microsoft.Web.Infrastructure.DynamicModuleHelper;

namespace Dorneno.Saml2 {

    /// <summary>
    /// The SAML2 module under ~/Saml2/: Logout signs the user out and returns to its ReturnUrl.
    /// SignIn needs the identity provider's SAML2 protocol, which is not in this part: it answers 501.
    /// </summary>
    public class HttpModule : IHttpModule {

        private const string _Path = "/Saml2/";

        public static event LoggedIn OnLoggedIn;
        public static event LoggedOut OnLoggedOut;

        /// <summary>Why the last PreApplicationStart failed; null when it succeeded.</summary>
        public static string PreApplicationStartErrorMessage { get; private set; }

        /// <summary>Loads the settings and registers the module before the application starts; a failure is kept in PreApplicationStartErrorMessage.</summary>
        public static void PreApplicationStart(string sWebAppUrl) {
            PreApplicationStartErrorMessage = null;
            try {
                Config.InitializePublicProperties();
                if (Config.Enabled)
                    DynamicModuleUtility.RegisterModule(typeof(HttpModule));
            } catch (Exception ex) {
                PreApplicationStartErrorMessage = ex.Message;
            }
        }

        public void Init(HttpApplication context) {
            context.BeginRequest += (sender, e) => OnBeginRequest(HttpContext.Current);
        }

        public void Dispose() {
        }

        private static void OnBeginRequest(HttpContext context) {
            string sPath = context.Request.AppRelativeCurrentExecutionFilePath.TrimStart('~');
            if (!sPath.StartsWith(_Path, StringComparison.OrdinalIgnoreCase))
                return;

            string sAction = sPath.Substring(_Path.Length).TrimEnd('/');
            if (string.Equals(sAction, "Logout", StringComparison.OrdinalIgnoreCase)) {
                FormsAuthentication.SignOut();
                AdfsCommon.ResetCookie(FormsAuthentication.FormsCookieName, context);
                OnLoggedOut?.Invoke();
                string sReturnUrl = context.Request.QueryString["ReturnUrl"];
                context.Response.Redirect(string.IsNullOrEmpty(sReturnUrl) || sReturnUrl.StartsWith("//") ? context.Request.ApplicationPath : sReturnUrl, false);
            } else {
                context.Response.StatusCode = 501;
                context.Response.Write("SAML2 " + sAction + " is not available");
            }
            context.ApplicationInstance.CompleteRequest();
        }
    }
}
