/*
 * Hosts the template editor. Without an ITEM_KEY query value, OnPreRender redirects to the
 * TEMPLATES list.
 */
using System;
using System.Web;
using System.Web.UI;
using Dorneno.QuanoBex;
public partial class Templates : AdminBasePage
{
	protected TemplateControl Template1;

	protected override void OnPreRender(EventArgs e)
	{
		if (Request.QueryString.Get("ITEM_KEY") == null)
		{
			Response.Redirect("List.aspx?type=TEMPLATES");
		}

		base.OnPreRender(e);
	}

	protected void Page_Load(object sender, EventArgs e)
	{

	}
}
