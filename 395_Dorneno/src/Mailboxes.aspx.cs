/*
 * Hosts the mailbox editor control. A request with no ITEM_KEY query value is redirected to the
 * mailbox list.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Dorneno.QuanoBex;
public partial class Mailboxes : AdminBasePage
{
	protected MailboxControl MailboxControl1;

	protected override void OnPreRender(EventArgs e)
	{
		// Only a missing key redirects. An empty ITEM_KEY value is not null, so the editor still
		// renders.
		if (Request.QueryString.Get("ITEM_KEY") == null)
		{
			Response.Redirect(@"List.aspx?type=MAILBOXES");
		}

		base.OnPreRender(e);
	}

	protected void Page_Load(object sender, EventArgs e)
	{
	}
}
