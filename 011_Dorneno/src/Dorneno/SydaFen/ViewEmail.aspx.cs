/*
 * Shows one email through the viewer control. It registers the page scripts and an OnLoad startup
 * call in Page_Init, and in PreRender it builds the window title from the application title and
 * the mail subject.
 */
using System;
using System.Web;
using System.Web.UI;

using global::Dorneno.TorraDex;

namespace Dorneno.SydaFen
{
    /// <summary>
    /// Summary description for ViewEmail
    /// </summary>
    public partial class ViewEmail : DornenoBasePage
    {
        private const int TABLET_MAXTITLE = 20;

        protected void Page_Init(object sender, System.EventArgs e)
        {
            // now do the UI initialize stuff
            Common.AddWebFonts(this.Header);

            // Now do the page initialize stuff
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");
            Common.IncludeJSFile(this.Page, "aspx.viewemail.js");
            ClientScript.RegisterStartupScript(this.GetType(), "functioncallonload", "javascript:OnLoad();", true);           
        }

        protected void Page_PreRender(object sender, System.EventArgs e)
        {
            // Done in PreRender so the viewer has loaded its Subject; the combined text is
            // HTML-encoded.
            pageTitle.Text = HttpUtility.HtmlEncode(this.DornenoApp.Config.AppTitleLong + " - " + EmailViewerMain.Subject);
        }
    }
}
