/*
 * Popup that shows the notes of one item. Page_Load looks for the item key in query KEY, form KEY,
 * query WFKEY and form WFKEY, in that order, sanitizing each one and keeping the first that is not
 * empty. Only when that key resolves to an existing item is the item given to the notes control
 * and the key copied into the hidden input. Otherwise the popup shows no notes.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorneno.TorraDex;
using Dorneno.GaltaNia;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.SydaFen
{
    public class AddNote : TorraDex.DornenoBasePage
    {
        protected TorraDex.DornenoScriptManager smAddComment;
        protected TorraDex.WfItemNotes wpIc;
        protected HtmlInputHidden _inpMainItemKey;

        protected void Page_Init(object sender, EventArgs e)
        {
            Common.IncludeJSFile(this.Page, "jquery-3.7.1.js");
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.EditForm.js");
            Common.AddWebFonts(Page.Header);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            //Get Key of the parent item
            IGaltaNia oPreviousParent = null;
            string strKey = TorraDex.Common.GetSafeHtmlQueryString("KEY");
            if (string.IsNullOrEmpty(strKey))
                strKey = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.Form["KEY"]);
            if (string.IsNullOrEmpty(strKey))
                strKey = TorraDex.Common.GetSafeHtmlQueryString("WFKEY");
            if (string.IsNullOrEmpty(strKey))
                strKey = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.Form["WFKEY"]);
            if (!string.IsNullOrEmpty(strKey))
                oPreviousParent = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(strKey, DornenoApp);

            // If  the parentItem exists then only show the comments in popup.
            // Else this popup will not show anything.
            if (oPreviousParent != null && oPreviousParent.Exists)
            {
                wpIc.Item = oPreviousParent;
                // The hidden input carries the resolved key to the client side of the page.
                _inpMainItemKey.Value = strKey;
            }
        }

        /// <summary>
        /// Localized BUSY string, loaded again on each read.
        /// </summary>
        protected string BusyText
        {
            get { return DornenoApp.LoadString("BUSY"); }
        }
    }
}
