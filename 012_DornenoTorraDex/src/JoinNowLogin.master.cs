/*
 * Sets up the login master page: it adds web fonts and the zoom stylesheet, fixes the header
 * height, and shows the login quote.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Dorneno.EvdaBex;

namespace Dorneno.TorraDex
{
    public partial class JoinNowLoginMaster : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        { 
            Common.AddWebFonts(Head1);

            string zoomLinkPath = "zoomjoinnow.css";
            Common.AddLink(Page, "stylesheet", "text/css", null, zoomLinkPath, null, null);
            
            loginheaderdiv.Attributes.Add("style", "height:160px;");
            LoadQuote();
        }

        private void LoadQuote()
        {
            // The quote is HTML-encoded before it is placed in the label's markup.
            lblQuote.Text = DornenoGlobal.HtmlEncode(Common.DornenoApp.Item.GetLoginQuote());
        }
    }
}
