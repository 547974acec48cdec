using System;
using System.Web.UI;
using Dorneno.EvdaBex;
using Dorneno.TorraDex;

namespace Dorneno.TorraDex {
    public partial class EnJoinLoginMaster : System.Web.UI.MasterPage {
        protected void Page_Load(object sender, EventArgs e) {
            //for HTML Tags in markup don't support fallback fonts we add them here.
            Common.AddWebFonts(this.Head1);
            // The title comes from config on every load, replacing whatever the markup set.
            this.litPageTitle.Text = Common.DornenoApp.Config.AppTitleLong;
        }
    }
}
