/*
 * Decides on each load how the single logon page proceeds. A JoinNow request is routed toward the
 * JoinNow startup page, optionally logging on from an encrypted token in the query. A lingering
 * MideTec session is forced out when single logon is off. Otherwise a posted-back user and token
 * are validated, a session is resumed from stored cookies, or the request's Windows identity is
 * used. Results go into the hidden fields AutoLogin (a mode number), AUTO (the target URL) and
 * UID. The three TryLogin overloads all end in the user/token overload, which validates through
 * the membership provider.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.TorraDex;
using static Dorneno.TorraDex.Common;
using MideTec.Authentication;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace Dorneno.SydaFen
{
    public class SingleLogon : DornenoBasePage
    {
        protected HtmlForm loginform;
        /// <summary>
        /// On postback UID and AUTO carry the user id and the token in; on success AUTO is reused
        /// to carry the redirect URL out.
        /// </summary>
        protected HtmlInputHidden UID;
        protected HtmlInputHidden AUTO;
        protected HtmlInputHidden AutoLogin;
        protected override void OnPreInit(EventArgs e)
        {
            // The page must be reachable before anyone is logged on, so this is set before
            // base.OnPreInit runs.
            NeedsAuthentication = false;

            base.OnPreInit(e);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                Common.ProcessGlobalFilter(Page);
                string sUrl;
                // Single logon counts only when both the configuration allows it and forms
                // authentication cookies are supported; this gates the token decryption and the
                // Windows logon below.
                bool bSingleLogonEnabled = DornenoApp.Config.SingleLogonEnabled && FormsAuthentication.CookiesSupported;
                // JoinNow is tested first, so it wins over every other branch, postbacks included.
                if (Config.IsJoinNow)
                {
                    string sQueryString = Request.QueryString.ToString();
                    // With ADFS the target is the startup page itself; otherwise the request goes
                    // through Login.aspx with the startup page as ReturnUrl, which is why the
                    // token is URL-encoded into it below.
                    if (UseAdfs)
                    {
                        sUrl = "JoinNowStartup.aspx";
                    }
                    else
                    {
                        sUrl = "Login.aspx?ReturnUrl=JoinNowStartup.aspx";
                    }
                    if (!string.IsNullOrEmpty(sQueryString))
                    {
                        // QueryString.ToString() normally holds no '?', so IndexOf gives -1 and
                        // the whole query string is kept.
                        string sDornenoToken = sQueryString.Substring(sQueryString.IndexOf('?') + 1);
                        string sEncryptedToken = Common.ParseQueryString(sDornenoToken, "Token");
                        // Tokens shorter than 32 characters are ignored and sUrl keeps no token;
                        // the same 32 is the length cut off for the user name at 299.
                        if (sEncryptedToken.Length >= 32)
                        {
                            if (UseAdfs)
                            {
                                sUrl = $"{sUrl}?{sDornenoToken}";
                            }
                            else
                            {
                                // The token query becomes part of the ReturnUrl value, so it is
                                // encoded: "?Token=x" turns into "%3fToken%3dx".
                                sUrl += HttpUtility.UrlEncode("?" + sDornenoToken);
                            }
                            string sUserName = string.Empty;
                            // Users already authenticated skip the decryption and go straight to
                            // the startup page.
                            bool bValidLogin = Page.User.Identity.IsAuthenticated;
                            if (!bValidLogin && bSingleLogonEnabled)
                            {
                                // A decrypted value holding a backslash is split into the part
                                // before it and the part after it. The token is rebuilt as
                                // encrypt(after) + encrypt(before), the same user-then-domain
                                // order that 370 builds. Without a backslash, the first 32
                                // characters of the original token decrypt to the user name.
                                sUserName = DornenoGlobal.DornenoDecrypt2(sEncryptedToken);
                                int iSlashPos = sUserName.IndexOf("\\");
                                if (iSlashPos >= 0)
                                {
                                    sEncryptedToken = NortaLia.DornenoEncrypt(sUserName.Substring(iSlashPos + 1)) + NortaLia.DornenoEncrypt(sUserName.Substring(0, iSlashPos));
                                    sUserName = sUserName.Substring(iSlashPos + 1);
                                }
                                else
                                {
                                    sUserName = NortaLia.DornenoDecrypt(sEncryptedToken.Substring(0, 32));
                                }
                                bValidLogin = TryLogin(sUserName, sEncryptedToken);
                            }
                            if (bValidLogin)
                            {
                                // On a valid login the token is handed to the startup page
                                // directly, bypassing Login.aspx.
                                sUrl = $"JoinNowStartup.aspx?{sDornenoToken}";
                            }
                            // The startup script is registered once per page type and key, and
                            // only calls AutoLoginRedirectUrl when the client defines it.
                            string sKey = "JoinNowRedirectUrl";
                            string sScript = "if (typeof AutoLoginRedirectUrl != 'undefined') AutoLoginRedirectUrl();";
                            Type cstype = GetType();
                            ClientScriptManager cs = Page.ClientScript;
                            if (!cs.IsStartupScriptRegistered(cstype, sKey))
                                cs.RegisterStartupScript(cstype, sKey, sScript, true);
                        }
                    }
                    // Mode 3 marks JoinNow; AUTO holds the target URL whether or not the login
                    // succeeded.
                    AutoLogin.Value = "3";
                    AUTO.Value = sUrl;
                }
                else if (!bSingleLogonEnabled && Common.MideTecIsLoggedIn())
                {
                    // Single logon is off but a MideTec session exists: the session is ended and
                    // all hidden fields are reset, so no automatic login follows.
                    Common.MideTecForceLogout();
                    AUTO.Value = string.Empty;
                    AutoLogin.Value = "0";
                    UID.Value = string.Empty;
                }
                else if (IsPostBack)
                {
                    // The mode is reset to 0 first; TryLogin sets it to 2 on success, and UID is
                    // cleared either way.
                    AutoLogin.Value = "0";
                    TryLogin();
                    UID.Value = string.Empty;
                }
                else if (Common.LoginWithDornenoCookies(out sUrl) && !Config.IsJoinNow)
                {
                    AutoLogin.Value = "2";
                    AUTO.Value = sUrl;
                }
                else if (bSingleLogonEnabled &&
                        Request.LogonUserIdentity != null && Request.LogonUserIdentity.IsAuthenticated && !Request.LogonUserIdentity.IsAnonymous && !Request.LogonUserIdentity.IsGuest && !Request.LogonUserIdentity.IsSystem)
                {
                    TryLogin(Request.LogonUserIdentity.Name);
                }
            }
            catch (Exception ex)
            {
                // Traced only: the login form stays the way in when single logon fails.
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Try to log on, using the fields UID and AUTO.
        /// </summary>
        private bool TryLogin()
        {
            return TryLogin(UID.Value, AUTO.Value);
        }

        /// <summary>
        /// Logon with the specified Windows user identity.
        /// Returns if the logon was successful.
        /// </summary>
        private bool TryLogin(string sLogonUserIdentity)
        {
            // User and domain come from the Windows identity name, and the domain must pass
            // IsValidSingleLogonDomain.
            if (DornenoApp.Config.SingleLogonEnabled && Dorneno.EvdaBex.DornenoUser.GetUserAndDomainFromWindowsID(sLogonUserIdentity, out string sUser, out string sDomain) && DornenoApp.User.IsValidSingleLogonDomain(sDomain, 0))
            {
                string sLogEntry = sUser;
                // Both parts are cut to 16 characters for the token, while the uncut user name is
                // passed on as sUID. For a 20-character user name the token is built from the
                // first 16 characters, but sUID keeps all 20.
                if (sUser.Length > 16)
                    sUser = sUser.Substring(0, 16);
                if (sDomain.Length > 16)
                    sDomain = sDomain.Substring(0, 16);
                string sToken = DornenoGlobal.DornenoEncrypt(sUser) + DornenoGlobal.DornenoEncrypt(sDomain);
                return TryLogin(sLogEntry, sToken);
            }
            return false;
        }

        /// <summary>
        /// Logon with the specified userid and the specified token.
        /// Returns if the logon was successful.
        /// </summary>
        private bool TryLogin(string sUID, string sToken)
        {
            try
            {

                App app = DornenoApp;
                // Proceeds only when single logon is on, the user is not marked logged out and the
                // request has no "postback" query parameter; otherwise the result is false.
                if (app.Config.SingleLogonEnabled && !DornenoCommon.SydaFenIsLoggedOut(sUID)
                    && string.IsNullOrEmpty(Request.QueryString["postback"]))
                {
                    // AUTO is cleared first, so a failed attempt leaves neither token nor URL in
                    // the field.
                    AUTO.Value = string.Empty;
                    if (sUID.Length > 0 && sToken.Length > 0)
                    {
                        // A configured login redirect for the user is preferred, falling back to
                        // the forms authentication redirect URL.
                        string sUrl = Common.GetLoginRedirectUrl(sUID);
                        if (string.IsNullOrEmpty(sUrl))
                        {
                            sUrl = FormsAuthentication.GetRedirectUrl(sUID, false);
                        }
                        try
                        {
                            // The application id is MIDETEC, or DornenoDirect for JoinNow, and is
                            // copied to the provider's app. Any exception here, such as an
                            // InvalidCastException from another provider type, is ignored.
                            app.AppId = "MIDETEC";
                            if (Config.IsJoinNow)
                            {
                                app.AppId = "DornenoDirect";
                            }
                            ((WelteRia.DornenoMembershipProvider)Membership.Provider).DornenoApp.AppId = app.AppId;
                        }
                        catch
                        {
                        }
                        // An 18-character name becomes its first 16 characters, with trailing
                        // spaces then trimmed.
                        if ((sUID.Length > 16) && app.Config.TruncateUserNamesForSingleLogon)
                            sUID = sUID.Substring(0, 16).TrimEnd();
                        if (sUrl != null && sUrl.Length > 0)
                        {
                            // A redirect that points back to Login.aspx is refused, except when it
                            // is an oauth.aspx URL.
                            if (!sUrl.ToLower().Contains("login.aspx") || sUrl.ToLower().Contains("/oauth.aspx?"))
                            {
                                // Success needs all three: the membership provider accepts the
                                // token, the user has not just logged out, and the provider
                                // reports LoginResult.Success.
                                if (Membership.ValidateUser(sUID, sToken)
                                    && !app.User.JustLoggedOut(sUID)
                                    && ((WelteRia.DornenoMembershipProvider)Membership.Provider).LoginResult == ADFS.LoginResult.Success)
                                {
                                    Common.ClearGlobalFilter(app, Page, sUID);
                                    AutoLogin.Value = "2";
                                    AUTO.Value = sUrl;
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // Any exception above is swallowed and counts as a failed login.
            return false;
        }
    }
}
