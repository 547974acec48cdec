/*
 * Ends the admin session. Before the page lifecycle begins, it sends a Clear-Site-Data header
 * asking the browser to drop its cache and clears NeedsAuthentication. Page_Load then hands off to
 * QuanoBexGlobal.LogoutAndRedirect with the DornenoLogout result.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Dorneno.ADFS;
using Dorneno.QuanoBex;
using Dorneno.EvdaBex;
using static Dorneno.TorraDex.Common;
public partial class Logout : AdminBasePage
{
	protected HtmlForm form1;

	protected override void OnPreInit(EventArgs e)
	{
		//Per Browser cache legen
		Response.AddHeader("Clear-Site-Data", "\"cache\"");
		NeedsAuthentication = false;
	}

	protected void Page_Load(object sender, EventArgs e)
	{
		QuanoBexGlobal.LogoutAndRedirect(LoginResult.DornenoLogout);
	}
}
