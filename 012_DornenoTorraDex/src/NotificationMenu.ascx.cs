using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Dorneno.EvdaBex;
using System.Diagnostics;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// Control for the "pulldown" menu for notifications.
    /// </summary>
    public partial class NotificationMenu : System.Web.UI.UserControl
    {
        private DornenoApp.App app = Common.DornenoApp;

        protected void Page_Load(object sender, EventArgs e)
        {
            LoadNavigationBarResource();
            // In tablet mode the popup is moved down 8 pixels and the inline notification block is
            // hidden.
            if (this.app.User.CanViewTabletUI)
            {
                popUpNotifications.OffsetY = 8; //8 pixels should fit (we maybe should meassure the top banner height) for proper overlay, regardless of DPI
                divNotification.Style[HtmlTextWriterStyle.Display] = "none";
            }
        }

        /// <summary>
        /// Load Label text for Notification Navigationbar from resource
        /// </summary>
        private void LoadNavigationBarResource()
        {
            try
            {
                this.divNotification.Attributes["title"] = app.LoadString("NOTIFICATION_TOPTEXT");
                // The script checks that the function exists and waits 500 ms, so it still works
                // if the script file loads late or is missing.
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "RegisterNotificationClickEvent", "if (typeof RegisterNotificationClickEvent != 'undefined') window.setTimeout(RegisterNotificationClickEvent, 500);", true);
            }
            catch (Exception exc)
            {
                // Failures are only traced, so the menu may render without its title or click
                // handler.
                System.Diagnostics.Trace.WriteLine(exc);
            }
        }
    }
}
