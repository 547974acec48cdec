/*
 * Hosts the user profile editor control. A request without ITEM_KEY is redirected to the user
 * profile list before rendering.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Dorneno.QuanoBex;

public partial class Userprofiles : AdminBasePage
{
	protected UserProfileControl UserProfile1;

	protected override void OnPreRender(EventArgs e)
	{
		if (Request.QueryString.Get("ITEM_KEY") == null)
		{
			// The list page, for type USERPROFILES, also loads the tree and print-rights scripts.
			Response.Redirect("List.aspx?type=USERPROFILES");
		}

		base.OnPreRender(e);
	}

	protected void Page_Load(object sender, EventArgs e)
	{

	}
}
