/*
 * Code-behind for the rights page. It only declares ScriptProxy1 and has an empty Page_Load, so
 * AdminBasePage and the markup supply its behavior.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Dorneno.QuanoBex;


public partial class Rights : AdminBasePage
{
	protected ScriptManagerProxy ScriptProxy1;

	protected void Page_Load(object sender, EventArgs e)
	{
	}
}
