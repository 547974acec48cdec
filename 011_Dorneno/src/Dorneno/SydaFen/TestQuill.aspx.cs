using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.TorraDex;
using Quill.NET;
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace Dorneno.SydaFen
{
    /// <summary>
    /// Test page that writes only the Quill.NET version to signed-in users and then ends the
    /// response.
    /// </summary>
    public class TestQuill : DornenoBasePage
    {
        protected HtmlForm frmTopLevel;
        protected TorraDex.DornenoScriptManager dsm;
        protected QuillControl ql1;
        protected QuillControl ql2;

        protected void Page_Init(object sender, EventArgs e)
        {
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.EditForm.js");
            Common.AddWebFonts(Page.Header);

            ql1.App = this.DornenoApp;
            ql2.App = this.DornenoApp;
            Quill.NET.Quill.RegisterCommonStartupScripts(Page);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The normal page markup is cleared, so the response holds just the version text, or
            // nothing for anonymous users.
            Response.ClearContent();
            if (User.Identity.IsAuthenticated)
            {
                Response.Write(Quill.NET.Quill.QuillVersion());
            }
            // The content is flushed before End, so it has already been sent if End throws.
            Response.Flush();
            try
            {
                // Suppress call to Thread.Abort which won't work and generate an error message in the Event Log, 
                // which is misinterpreted by monitoring scripts as a real error.
                Response.End();
            }
            catch
            {
                // ignored
            }
        }
    }
}
