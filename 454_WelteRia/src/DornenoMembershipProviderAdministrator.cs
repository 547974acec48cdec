/*
 * Restricts sign-in to administrators on top of the base membership provider. Initialize marks the
 * shared app object as the admin app. ValidateUser sets the admin flag and app id again on each
 * call, then accepts a user only when the base three-argument validation passes, the user reads as
 * an admin and LoginResult is not the admin-denied value. Success writes the app cookies; failure
 * expires the forms-authentication cookie; any exception yields false.
 */
using System;
using System.Collections.Specialized;
using System.Web.Security;
using System.Web;
using System.Diagnostics;

using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.TorraDex;

using Dorneno.ADFS;

namespace WelteRia
{
    public class DornenoMembershipProviderAdministrator : DornenoMembershipProvider
    {
        public override void Initialize(string sName, NameValueCollection config)
        {
            // Assigned before base.Initialize, so the value is already in place while the base
            // initialization runs.
            ApplicationName = "Dorneno Administrator Web Edition";

            base.Initialize(sName, config);

            // DornenoApp can still be null after base initialization, so the admin flag is set
            // only when an app object exists.
            if (DornenoApp != null)
                DornenoApp.IsAdminApp = true;
        }

        public override DornenoGlobal.WebAppCacheProperties CacheKeyProperties
        {
            get
            {
                return DornenoGlobal.WebAppCacheProperties.DoNotUseAccind;
            }
        }

        public override bool ValidateUser(string strName, string strPassword)
        {
            bool success = false;

            try
            {
                if (DornenoApp != null)
                {
                    DornenoApp.IsAdminApp = true;
                    DornenoApp.AppId = "ADMIN.NET";
                }

                // The && operators short-circuit: IsAdminUser runs only after the credential check
                // passes, and LoginResult is read only after both earlier calls have run.
                if (ValidateUser(strName, strPassword, false) == true
                    && IsAdminUser(strName) == true
                    && LoginResult != Dorneno.ADFS.LoginResult.AccessToAdministratorApplicationDenied)
                {
                    success = true;
                    CommonShared.SetDornenoCookies(DornenoApp, strName, strPassword, true);
                }
                else
                {
                    success = false;
                    // A date one year in the past makes the browser discard the
                    // forms-authentication cookie, so a failed admin login also ends any earlier
                    // forms session.
                    DornenoGlobal.SetCookie(FormsAuthentication.FormsCookieName, null, DateTime.Now.AddYears(-1));
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Any exception, including a null result or a user that is not a DornenoMembershipUser, is
        /// swallowed and reported as not admin.
        /// </summary>
        private bool IsAdminUser(string strName)
        {
            try
            {
                DornenoMembershipUser user = (DornenoMembershipUser)GetUser(strName, false);
                return user.IsAdmin;
            }
            catch
            {
            }

            return false;
        }

        public override void RedirectToPasswordChangePage()
        {
            // Do not redirect if already in changepassword page
            if (string.Compare(HttpContext.Current.Request.AppRelativeCurrentExecutionFilePath, "~/Member.aspx", true) != 0)
            {
                // Redirect with false does not end the response, so CompleteRequest is called to
                // skip the rest of the pipeline.
                HttpContext.Current.Response.Redirect("~/Member.aspx?action=EXPIREPASSWORD&RedirectToAdminLoginPage=true", false);
                HttpContext.Current.ApplicationInstance.CompleteRequest();
            }
        }
    }
}
