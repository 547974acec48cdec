/*
 * Code-behind for the configuration editor page. It only declares the ConfigurationEditorControl
 * field and has an empty Page_Load, so the control does the editing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using QuanoBex.Controls;

namespace QuanoBex
{
	public partial class ConfigurationEditor : Dorneno.QuanoBex.AdminBasePage
	{
		protected ConfigurationEditorControl ConfigEditor;

		protected void Page_Load(object sender, EventArgs e)
		{

		}
	}
}
