/*
 * Popup page for the details of one file version. It selects the popup master before the base page
 * runs and registers the shared client scripts during Page_Init. The content comes from the
 * VersionDetailsControl in its markup.
 */
using System;
using System.Web.UI.WebControls;

using global::Dorneno.TorraDex;

namespace Dorneno.SydaFen
{
    /// <summary>
    /// Summary description for VersionDetails.
    /// </summary>
    [Obsolete("Details of a file version is too technical for a normal user. Besides that, it only works when App.Config.DatabaseFileStorage is enabled")]
    public partial class VersionDetails : DornenoBasePage
    {
        protected override void OnPreInit(EventArgs e)
        {
            // Set the master page
            Common.SetWaplMasterPage(this, typeof(DornenoPopupMaster));
            // The master is set before base.OnPreInit, because a master page can only be chosen
            // during PreInit.
            base.OnPreInit (e);
        }

        #region Event Handlers

        protected void Page_Init(object sender, System.EventArgs e)
        {
            // Now do the page initialize stuff
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Event.js");
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.EditForm.js");
            // The version script loads after the common, event and edit-form scripts.
            Common.IncludeJSFile(this.Page, "VersionManagement.js");
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
        }
        #endregion
    }
}
