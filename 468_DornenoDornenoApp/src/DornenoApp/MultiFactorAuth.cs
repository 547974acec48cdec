// The second sign-in factor of the sites, written from its callers (012's DornenoBasePage, 395's login control and MFA
// page): a user who needs it (user variable REQUIRES2FA) is sent to the login page, which asks the one-time code; the
// outside identity provider that may give the factor instead is a licensed service that is not here, so it answers
// "not licensed" (MFA_IDP_NOTLICENSED) and no code from it is accepted.
using System;
using System.Web;

namespace Dorneno.DornenoApp
{
	public partial class MultiFactorAuth
	{
		private readonly App m_App;

		public MultiFactorAuth(App app)
		{
			m_App = app;
		}

		/// <summary>The page that asks the user's second factor (the login page), for the user name given.</summary>
		public string MFAUrl(string sUserName)
		{
			return "Login.aspx?MFA=1&UserName=" + HttpUtility.UrlEncode(sUserName ?? string.Empty);
		}

		/// <summary>Checks the code the identity provider returned: no provider is licensed, so the answer is its
		/// message, never "OK".</summary>
		public string ProcessAuthCode(string sCode)
		{
			return m_App.LoadString("MFA_IDP_NOTLICENSED");
		}

		/// <summary>Sends the user to the identity provider: none is licensed, so the user comes back to the page with
		/// its error (which shows MFA_IDP_NOTLICENSED).</summary>
		public void RedirectToIDP()
		{
			HttpContext context = HttpContext.Current;
			if (context == null)
				return;
			context.Response.Redirect(context.Request.Url.AbsolutePath + "?error=not_licensed", false);
			context.ApplicationInstance.CompleteRequest();
		}
	}
}
