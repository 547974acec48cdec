/*
 * Shows a localized information text from the SydaFen resources in a label, and exposes the
 * session user's language, encoded as a form value, for use in the page markup.
 */
namespace Dorneno.SydaFen
{
	using System;

	using Dorneno.EvdaBex;
	using Dorneno.TorraDex;


    public class EmptyItem : DornenoBasePage
    {
        protected System.Web.UI.HtmlControls.HtmlForm frmEmptyItem;
        protected System.Web.UI.WebControls.Label lblInfo;

        protected void Page_Load(object sender, System.EventArgs e)
        {
			lblInfo.Text = this.GetGlobalResourceObject("SydaFen", "EmptyItemSelectBookInfo") as string;
        }

        protected void Page_PreInit(object sender, System.EventArgs e)
        {
            // Registers the shared script file before the page builds its controls.
            Dorneno.TorraDex.Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");
        }

		/// <summary>Gets the session user language.</summary>
        public string UserLanguage
        {
            get
            {
				return(DornenoGlobal.JSEncodeFormValue(this.DornenoApp.User.Language));
            }
        }
    }
}
