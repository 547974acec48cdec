/*
 * Web page class that runs no server-side code of its own.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Dorneno.SydaFen
{
    public partial class O365Dialog : System.Web.UI.Page
    {
        /// <summary>
        /// Empty, so loading the page does no server work.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
