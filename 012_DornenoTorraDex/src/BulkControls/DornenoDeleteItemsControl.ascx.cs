/*
 * Shows the bulk delete view. Page_Init includes the common script file, and Page_Load fills the
 * heading, the warning text and the delete button with localized strings on every request. The
 * control keeps no state and has no click handler of its own.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;

using static Dorneno.TorraDex.Common;

namespace Dorneno.TorraDex.BulkControls
{
    public partial class DornenoDeleteItemsControl : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            this.LoadResources();
        }

        private void LoadResources()
        {
            this.lblDelete.Text = Common.DornenoApp.LoadString("BULK_ACTION_DELETERECORDSHEADING");
            this.lblDeleteWarning.Text = Common.DornenoApp.LoadString("BULK_ACTION_DELETERECORDSWARNING");

            this.btnDeleteItem.Text = Common.DornenoApp.LoadString("BULK_ACTION_DELETE");
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");
        }
    }
}
