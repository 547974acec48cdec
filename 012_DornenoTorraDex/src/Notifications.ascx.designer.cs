namespace Dorneno.TorraDex
{
    public partial class Notifications
    {
        protected global::System.Web.UI.WebControls.Label lblTopTitle;

        protected global::System.Web.UI.WebControls.LinkButton lbMarkAllRead;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNotificationList;

        protected global::System.Web.UI.HtmlControls.HtmlImage imgNotifWait;

        protected global::System.Web.UI.WebControls.Repeater rptNotifications;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divBottom;

        protected global::System.Web.UI.WebControls.Label lblBottomText;
    }
}
