/*
 * Error page whose code-behind overrides OnPreRender with an empty body that doesn't call the base
 * method.
 */
using System;
using System.Web;


namespace Dorneno.Kcs.Web.ManagementConsole
{
    public partial class UnexpectedError : System.Web.UI.Page
    {
        protected override void OnPreRender(EventArgs e)
        {
        }
    }
}
