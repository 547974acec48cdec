/*
 * Code-behind for the restore page. It declares the script proxy and the RestoreControl and has an
 * empty Page_Load, so the control does the work.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Dorneno.QuanoBex;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

public partial class Restore : AdminBasePage
{
	protected ScriptManagerProxy ScriptProxy1;
	protected RestoreControl RestoreControl1;

	protected void Page_Load(object sender, EventArgs e)
	{

	}
}
