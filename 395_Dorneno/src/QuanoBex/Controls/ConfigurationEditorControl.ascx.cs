/*
 * User control code-behind declaring a script manager proxy and a generic HTML container, with an
 * empty Page_Init handler.
 */
using System;
using System.Web.UI;

namespace QuanoBex.Controls
{
    public class ConfigurationEditorControl : System.Web.UI.UserControl
    {
        protected System.Web.UI.ScriptManagerProxy ScriptProxy1;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divConfigEditor;

        protected void Page_Init(object sender, System.EventArgs e)
        { }
    }
}
