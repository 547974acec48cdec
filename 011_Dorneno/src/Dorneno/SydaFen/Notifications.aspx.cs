/*
 * Builds a notifications page: during Init it includes jQuery and the event script, adds web
 * fonts, sets the ntNotifications control's mode from the query string, and shows that control
 * only to signed-in users.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.ADFS;
using Dorneno.TorraDex;

namespace Dorneno.SydaFen
{
    public class Notifications : TorraDex.DornenoBasePage
    {
        protected HtmlForm form1;
        protected TorraDex.DornenoScriptManager smNotifcations;
        protected TorraDex.Notifications ntNotifications;

        protected void Page_Init(Object sender, EventArgs e)
        {

            TorraDex.Common.IncludeJSFile(Page, "jquery-3.7.1.js");
            TorraDex.Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");

            TorraDex.Common.AddWebFonts(Header);

            // Only the exact value "1" for R selects Foreign mode, while a missing R or any other
            // value falls back to Unread.
            if (Request.QueryString["R"] == "1")
            {
                ntNotifications.Mode = TorraDex.ShowNotificationMode.Foreign;
            }
            else
            {
                // Only show unseen notifications.
                ntNotifications.Mode = TorraDex.ShowNotificationMode.Unread;
            }

            ntNotifications.Visible = User.Identity.IsAuthenticated;
        }
    }
}
