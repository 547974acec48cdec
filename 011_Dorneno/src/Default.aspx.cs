/*
 * Sends each request for this page straight on to the start page set for the current user, so
 * nothing of this page renders.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Dorneno.DornenoApp;
using Dorneno.TorraDex;
using Dorneno.EvdaBex;
using Dorneno.SydaFen;

public partial class Default : DornenoBasePage
{
	protected void Page_Load(object sender, EventArgs e)
	{
		var du = DornenoApp.User;
		Response.Redirect(du.DefaultStartupPage);
	}
}
