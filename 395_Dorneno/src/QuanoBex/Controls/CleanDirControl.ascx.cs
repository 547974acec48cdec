/*
 * User control code-behind holding a script manager proxy, with an empty Page_Load handler.
 */
using System;

namespace QuanoBex.Controls
{
    public class CleanDirControl : System.Web.UI.UserControl
    {
        protected System.Web.UI.ScriptManagerProxy ScriptProxy1;

        protected void Page_Load(object sender, System.EventArgs e)
        {
        }
    }
}
