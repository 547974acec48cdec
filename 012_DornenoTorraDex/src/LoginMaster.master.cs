/*
 * Master page for the login screen. On load it adds web fonts and zoom, shows the login quote and
 * sets the title from the long application title.
 */
using Dorneno.EvdaBex;
using System;
using System.Web.UI;

namespace Dorneno.TorraDex
{
    public partial class LoginMaster : System.Web.UI.MasterPage
    {
        #region Events

        /// <summary>
        /// Raised when the page loads.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            Common.AddWebFonts(this.Head1);
            Common.SetZoom(this.Page);
            LoadQuote();
            this.litPageTitle.Text = Common.DornenoApp.Config.AppTitleLong;
        }

        #endregion

        /// <summary>
        /// Loads the login quote.
        /// </summary>
        private void LoadQuote()
        {
            // The quote is HTML-encoded before it is placed in the label.
            this.lblQuote.Text = DornenoGlobal.HtmlEncode(Common.DornenoApp.Item.GetLoginQuote());
        }
    }
}
