/*
 * Handles the identity-provider MFA step and can be reached without prior authentication.
 * Page_Load marks the app as the admin app and runs ProcessIDPMFA.
 */
using Dorneno.TorraDex;
using System;
using System.Web.UI.HtmlControls;

namespace QuanoBex
{
	public partial class MFA : DornenoBasePage
	{
		protected HtmlForm form1;
		protected HtmlGenericControl divMessage;

		protected override void OnPreInit(EventArgs e)
		{
			NeedsAuthentication = false;
			base.OnPreInit(e);
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			DornenoApp.IsAdminApp = true;
			string redirectPage = ProcessIDPMFA();
			// Any result other than "OK", compared without case, is treated as message text. It is
			// shown as HTML together with a retry link (state=retry) and a logout link.
			if (String.Compare(redirectPage, "OK",true) != 0)
			{
				divMessage.InnerHtml = redirectPage + string.Format("<br/><a href='mfa.aspx?state=retry'>{0}</a><span> | </span><a href='logout.aspx'>{1}</a>", DornenoApp.LoadString("MFA_IDP_RETRY"), DornenoApp.LoadString("EDITFORMBUTTON_LOGOUT"));
			}
		}

	}
}
