/*
 * Admin page with an empty load handler; what it does comes from the controls it hosts.
 */
using Dorneno.QuanoBex;
using System;
using System.Web.UI.HtmlControls;

namespace QuanoBex
{
    public partial class MergeAddressFrame : AdminBasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
       }
    }
}
