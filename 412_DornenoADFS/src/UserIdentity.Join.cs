// The signed-in user's name as the engine keeps it (the "Join" login name), written from the sites' callers (319, 011,
// 012, 395): the identity of the current request's user, its name claim resolved through the site's hook
// (OnResolveJoinUserNameFromUPN: the engine's user whose UPN it is) when one is set; and the session cookie handler
// in use, whose cookies the site writes for its own application path.
using System;
using System.Security.Principal;
using System.Web;
using Microsoft.IdentityModel.Claims;
using Microsoft.IdentityModel.Web;

namespace Dorneno.ADFS
{
    public partial class UserIdentity : IDisposable
    {
        public delegate string ResolveJoinUserNameFromUPN(string sUserPrincipalName);

        /// <summary>Resolves a user principal name to the engine's user name (null: not resolved).</summary>
        public static event ResolveJoinUserNameFromUPN OnResolveJoinUserNameFromUPN;

        /// <summary>The identity of the current request's user.</summary>
        public UserIdentity(AdfsConfig config)
            : this(HttpContext.Current == null ? string.Empty : AdfsCommon.GetUserIdentityClaimsText(HttpContext.Current), config)
        {
            IPrincipal user = HttpContext.Current == null ? null : HttpContext.Current.User;
            m_sIdentityName = user == null || user.Identity == null ? string.Empty : user.Identity.Name;
        }

        private string m_sIdentityName = string.Empty;

        /// <summary>The engine's user name of this identity: its login name claim resolved through the site's hook, else
        /// the login name, else the name the request's identity carries.</summary>
        public string JoinUserName
        {
            get
            {
                string sLoginName = LoginName;
                if (sLoginName.Length == 0)
                    sLoginName = NormalizeJoinLoginName(m_sIdentityName);
                if (sLoginName.Length > 0 && OnResolveJoinUserNameFromUPN != null)
                {
                    string sResolved = OnResolveJoinUserNameFromUPN(sLoginName);
                    if (!string.IsNullOrEmpty(sResolved))
                        return NormalizeJoinLoginName(sResolved);
                }
                return sLoginName;
            }
        }

        /// <summary>The engine's user name of the current request's user; empty when nobody is signed in.</summary>
        public static string JoinLoginName
        {
            get { return HttpContext.Current == null ? string.Empty : GetJoinLoginName(HttpContext.Current.User); }
        }

        /// <summary>The engine's user name of a signed-in user; empty when the user is not signed in.</summary>
        public static string GetJoinLoginName(IPrincipal user)
        {
            if (user == null || user.Identity == null || !user.Identity.IsAuthenticated)
                return string.Empty;
            IClaimsIdentity identity = user.Identity as IClaimsIdentity;
            if (identity == null)
                return NormalizeJoinLoginName(user.Identity.Name);
            var ui = new UserIdentity(string.Empty, null) { m_sIdentityName = user.Identity.Name };
            foreach (Claim claim in identity.Claims)
                ui.Claims.Add(new System.Collections.Generic.KeyValuePair<string, string>(claim.ClaimType, claim.Value));
            return ui.JoinUserName;
        }

        public void Dispose()
        {
        }
    }

    public partial class CookieHandler
    {
        /// <summary>The session module's cookie handler; null when no session module runs.</summary>
        public static CookieHandler CurrentCookieHandler
        {
            get
            {
                Microsoft.IdentityModel.Web.SessionAuthenticationModule sam = FederatedAuthentication.SessionAuthenticationModule;
                return sam == null ? null : sam.CookieHandler as CookieHandler;
            }
        }

        /// <summary>The application path the cookies are written for.</summary>
        public string ApplicationPath
        {
            get { return Path; }
            set { Path = value; }
        }
    }
}
