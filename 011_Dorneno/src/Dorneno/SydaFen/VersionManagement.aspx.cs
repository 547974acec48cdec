using System;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using global::Dorneno.TorraDex;

namespace Dorneno.SydaFen
{
    /// <summary>
    /// Summary description for VersionManagement.
    /// </summary>
    public partial class VersionManagement : DornenoBasePage
    {
        protected override void OnPreInit(EventArgs e)
        {
            // Set the master page
            Common.SetWaplMasterPage(this, typeof(DornenoPopupMaster));
            base.OnPreInit(e);
        }

        #region Event Handlers

        /// <summary>
        /// The script order matches VersionDetails, with jQuery added last. Web fonts are added to
        /// the page header.
        /// </summary>
        protected void Page_Init(object sender, System.EventArgs e)
        {
            // Now do the page initialize stuff
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Event.js");
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.EditForm.js");
            Common.IncludeJSFile(this.Page, "VersionManagement.js");
            Common.IncludeJSFile(this.Page, "jquery-3.7.1.js");

            // Now do the UI initialize stuff
            Common.AddWebFonts(this.Header);
        }

        /// <summary>
        /// The popup title comes from the global SydaFen resource, so it follows the UI culture.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            ((DornenoPopupMaster)this.Master).DornenoPageTitle = (string)HttpContext.GetGlobalResourceObject("SydaFen", "FileVersion_PopupDornenoPageTitle");
        }
        #endregion
    }
}
