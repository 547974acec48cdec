// The membership provider of the web sites (QuanoBex, MideTec, TorraDex), which the Administrator and Dorneno Online
// providers derive from and the sites' login pages cast Membership.Provider to; the first commit declares it nowhere,
// so it is written from those callers: users and passwords are the engine's (DORNENO_USER, DornenoUser.Login), failed
// logins are counted and cooled down by RegisterLogin.
using System;
using System.Collections.Specialized;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Configuration;
using System.Web.Security;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.ADFS;

namespace WelteRia
{
    public class DornenoMembershipProvider : MembershipProvider
    {
        private string m_sApplicationName = string.Empty;
        private App m_App;

        /// <summary>The outcome of the last ValidateUser.</summary>
        public LoginResult LoginResult { get; protected set; } = LoginResult.None;

        /// <summary>How long the user or address still cools down after too many failed logins (LoginResult.CooldownInProgress).</summary>
        public TimeSpan CooldownPeriodRemaining { get; protected set; }

        /// <summary>How the application of a request is kept (see DornenoGlobal.GetWebAppObject).</summary>
        public virtual DornenoGlobal.WebAppCacheProperties CacheKeyProperties
        {
            get { return DornenoGlobal.WebAppCacheProperties.Default; }
        }

        /// <summary>The application the provider works on: the request's (kept for the request), outside a request one
        /// opened once on the program's settings.</summary>
        public App DornenoApp
        {
            get
            {
                if (HttpContext.Current != null)
                    return DornenoGlobal.GetWebAppObject(HttpContext.Current, ApplicationName, CacheKeyProperties);
                if (m_App == null)
                    m_App = new App(WebConfigurationManager.AppSettings);
                return m_App;
            }
        }

        public override void Initialize(string sName, NameValueCollection config)
        {
            if (string.IsNullOrEmpty(sName))
                sName = "DornenoMembershipProvider";
            if (config != null && !string.IsNullOrEmpty(config["applicationName"]))
                m_sApplicationName = config["applicationName"];
            base.Initialize(sName, config);
        }

        public override string ApplicationName
        {
            get { return m_sApplicationName; }
            set { m_sApplicationName = value; }
        }

        public override bool ValidateUser(string sUserName, string sPassword)
        {
            return ValidateUser(sUserName, sPassword, true);
        }

        /// <summary>Checks the user's name (or e-mail address) and password on the engine; failed logins are counted per
        /// user and client address and delay or cool down the next (RegisterLogin). With bRegisterLogin false the
        /// credentials are only checked: nothing is counted.</summary>
        public virtual bool ValidateUser(string sUserName, string sPassword, bool bRegisterLogin)
        {
            CooldownPeriodRemaining = TimeSpan.Zero;
            string sClientIP = RegisterLogin.GetClientIP(HttpContext.Current);
            try
            {
                sUserName = (sUserName ?? string.Empty).Trim();
                if (bRegisterLogin)
                {
                    TimeSpan ts = RegisterLogin.DelayLogin(sUserName, sClientIP);
                    if (ts.TotalSeconds > 0)
                    {
                        CooldownPeriodRemaining = ts;
                        LoginResult = LoginResult.CooldownInProgress;
                        return false;
                    }
                }
                App app = DornenoApp;
                if (sUserName.IndexOf('@') > 0 && !DornenoUser.FindUserByName(app, sUserName))
                {
                    string sName = app.User.UserNameFromEmailAddress(sUserName);
                    if (sName.Length > 0)
                        sUserName = sName;
                }
                LoginResult = app.User.Login(sUserName, sPassword);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                LoginResult = LoginResult.Exception;
            }
            if (bRegisterLogin)
            {
                if (LoginResult == LoginResult.Success)
                    RegisterLogin.OnLoginSuccess(sUserName, sClientIP);
                else
                    RegisterLogin.OnLoginFailure(sUserName, sClientIP);
            }
            return LoginResult == LoginResult.Success;
        }

        /// <summary>Sends the user to the page where an expired password is changed.</summary>
        public virtual void RedirectToPasswordChangePage()
        {
            if (string.Compare(HttpContext.Current.Request.AppRelativeCurrentExecutionFilePath, "~/Member.aspx", true) != 0)
            {
                HttpContext.Current.Response.Redirect("~/Member.aspx?action=EXPIREPASSWORD", false);
                HttpContext.Current.ApplicationInstance.CompleteRequest();
            }
        }

        /// <summary>The MD5 of the text (UTF-8) as upper-case hex.</summary>
        protected static string CalculateMD5Hash(string sInput)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] ab = md5.ComputeHash(Encoding.UTF8.GetBytes(sInput ?? string.Empty));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in ab)
                    sb.Append(b.ToString("X2"));
                return sb.ToString();
            }
        }

        /// <summary>The engine's user of that name; null when the engine does not know it.</summary>
        public override MembershipUser GetUser(string sUserName, bool bUserIsOnline)
        {
            App app = DornenoApp;
            if (string.IsNullOrWhiteSpace(sUserName) || !DornenoUser.FindUserByName(app, sUserName))
                return null;
            return new DornenoMembershipUser(app, sUserName.Trim());
        }

        public override MembershipUser GetUser(object oProviderUserKey, bool bUserIsOnline)
        {
            string sUserName;
            App app = DornenoApp;
            return DornenoUser.FindUserByItemKey(app, Convert.ToString(oProviderUserKey), out sUserName) ? new DornenoMembershipUser(app, sUserName) : null;
        }

        public override string GetUserNameByEmail(string sEmail)
        {
            return DornenoApp.User.UserNameFromEmailAddress(sEmail);
        }

        public override bool ChangePassword(string sUserName, string sOldPassword, string sNewPassword)
        {
            if (!ValidateUser(sUserName, sOldPassword, false))
                return false;
            return new DornenoUser(DornenoApp, sUserName).ChangeUser(sUserName, sNewPassword, null) == ChangePasswordResult.Success;
        }

        public override bool ChangePasswordQuestionAndAnswer(string sUserName, string sPassword, string sNewPasswordQuestion, string sNewPasswordAnswer)
        {
            throw new NotSupportedException();
        }

        public override MembershipUser CreateUser(string sUserName, string sPassword, string sEmail, string sPasswordQuestion, string sPasswordAnswer,
            bool bIsApproved, object oProviderUserKey, out MembershipCreateStatus status)
        {
            throw new NotSupportedException();
        }

        public override bool DeleteUser(string sUserName, bool bDeleteAllRelatedData)
        {
            throw new NotSupportedException();
        }

        public override MembershipUserCollection FindUsersByEmail(string sEmailToMatch, int iPageIndex, int iPageSize, out int iTotalRecords)
        {
            throw new NotSupportedException();
        }

        public override MembershipUserCollection FindUsersByName(string sUserNameToMatch, int iPageIndex, int iPageSize, out int iTotalRecords)
        {
            throw new NotSupportedException();
        }

        public override MembershipUserCollection GetAllUsers(int iPageIndex, int iPageSize, out int iTotalRecords)
        {
            throw new NotSupportedException();
        }

        public override int GetNumberOfUsersOnline()
        {
            throw new NotSupportedException();
        }

        public override string GetPassword(string sUserName, string sAnswer)
        {
            throw new NotSupportedException();
        }

        public override string ResetPassword(string sUserName, string sAnswer)
        {
            throw new NotSupportedException();
        }

        public override bool UnlockUser(string sUserName)
        {
            throw new NotSupportedException();
        }

        public override void UpdateUser(MembershipUser user)
        {
            throw new NotSupportedException();
        }

        public override bool EnablePasswordReset { get { return false; } }
        public override bool EnablePasswordRetrieval { get { return false; } }
        public override int MaxInvalidPasswordAttempts { get { return RegisterLogin.m_iUserDisableAttempts; } }
        public override int MinRequiredNonAlphanumericCharacters { get { return 0; } }
        public override int MinRequiredPasswordLength { get { return 0; } }
        public override int PasswordAttemptWindow { get { return RegisterLogin.m_iCooldownPeriodSeconds / 60; } }
        public override MembershipPasswordFormat PasswordFormat { get { return MembershipPasswordFormat.Hashed; } }
        public override string PasswordStrengthRegularExpression { get { return string.Empty; } }
        public override bool RequiresQuestionAndAnswer { get { return false; } }
        public override bool RequiresUniqueEmail { get { return false; } }
    }
}
