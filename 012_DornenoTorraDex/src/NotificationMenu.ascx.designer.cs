namespace Dorneno.TorraDex
{
    public partial class NotificationMenu
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNotification;
        protected global::System.Web.UI.WebControls.Panel pnlNotifications;
        protected global::AjaxControlToolkit.PopupControlExtender popUpNotifications;
    }
}
