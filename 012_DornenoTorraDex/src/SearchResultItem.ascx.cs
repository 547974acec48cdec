/*
 * A user control for one search result. Its layout elements are declared as markup fields.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Dorneno.TorraDex {
    public partial class SearchResultItem : System.Web.UI.UserControl {
        protected void Page_Load(object sender, EventArgs e) {
        }
    }
}
