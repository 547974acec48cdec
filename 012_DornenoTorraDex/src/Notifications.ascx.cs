/*
 * Fills a notification panel for one user. Page_Load sets the localized header, footer and
 * mark-all-read texts. Unless Mode is WaitCursor, it then fetches a DataSet of notifications and
 * binds its first table to a repeater. For each bound row, rptNotifications_ItemDataBound copies
 * the row's columns into that item's nested Notification control. UserName and Mode must be set
 * before Page_Load runs, and an empty UserName is replaced there by the current application user.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dorneno.EvdaBex;
using System.Data;
using System.Linq;

namespace Dorneno.TorraDex
{
    public partial class Notifications : System.Web.UI.UserControl
    {
        /// <summary>
        /// Application object taken from Common.DornenoApp when the control is created; every
        /// method uses it for strings, config and user data.
        /// </summary>
        private Dorneno.DornenoApp.App m_App = Common.DornenoApp;

        /// <summary>
        /// Username under which the notifications are fetched
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Mode to    show notification.
        /// list - case if all notifications are to be shown,
        /// bottom - dropdown on bottom bar
        /// </summary>
        public ShowNotificationMode Mode { get; set; }

        /// <summary>
        /// Localized settings-header text, looked up on each read rather than stored.
        /// </summary>
        public string SettingsTooltip
        {
            get { return m_App.LoadString("EDITFORMBUTTON_SETTINGS_HEADER"); }
        }

        /// <summary>
        /// Load event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The top title is lower-cased before FirstUpper, while the bottom text keeps its
            // loaded casing; both are HTML-encoded because they become Label text.
            this.lblTopTitle.Text = Dorneno.EvdaBex.DornenoGlobal.HtmlEncode(Dorneno.EvdaBex.DornenoGlobal.FirstUpper(m_App.LoadString("NOTIFICATION_TOPTEXT").ToLower()));
            this.lblBottomText.Text = Dorneno.EvdaBex.DornenoGlobal.HtmlEncode(Dorneno.EvdaBex.DornenoGlobal.FirstUpper(m_App.LoadString("NOTIFICATION_BOTTOMTEXT")));
            
            this.lbMarkAllRead.Text = m_App.LoadString("NOTIFICATIONMARKALLASREAD");
            // The click runs the page script and then the tracking script, and the trailing return
            // false stops the LinkButton from posting back.
            this.lbMarkAllRead.OnClientClick = string.Format("MarkAllNotificationsAsRead(); {0} return false;", m_App.Config.GetTrackEventScript("NotificationsMarkAsRead",null));
            // WaitCursor only shows the wait image and returns before any data access, so the
            // repeater stays unbound.
            if (Mode == ShowNotificationMode.WaitCursor)
            {
                imgNotifWait.Visible = true;
                return;
            }

            IDornenoNotification _IDN = new DornenoNotification(m_App);
            DataSet notifications = new DataSet();
            if (String.IsNullOrEmpty(this.UserName))
            {
                this.UserName = this.m_App.User.UserName;
            }
            imgNotifWait.Visible = false;
            // List mode fetches recent notifications into a scrollable list that is 400px high
            // under tablet UI and 500px otherwise. Any other mode hides the bottom section and
            // fetches all notifications.
            if(Mode == ShowNotificationMode.List)
            {
                notifications = _IDN.GetRecentNotifications(this.UserName);
                divNotificationList.Style.Add(HtmlTextWriterStyle.OverflowY, "auto");
                divNotificationList.Style.Add(HtmlTextWriterStyle.Height, (m_App.User.CanViewTabletUI ? "400px" : "500px"));
            }
            else
            {
                divBottom.Visible = false;
                notifications = _IDN.GetAllNotifications(this.UserName);
            }
            
            // Binding happens only when the DataSet has at least one table; a table with no rows
            // renders no items.
            if (notifications != null && notifications.Tables.Count > 0 && notifications.Tables[0].Rows != null)
            {
                rptNotifications.DataSource = notifications.Tables[0];
                rptNotifications.DataBind();
            }
        }

        /// <summary>
        /// Rendering each notification component - Notification
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void rptNotifications_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Header, footer and separator items carry no data row, so only Item and
            // AlternatingItem are filled.
            if(e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.Item)
            {
                // Page_Load binds a DataTable, so each DataItem is a DataRowView whose Row gives
                // the underlying DataRow.
                DataRow dr = (e.Item.DataItem as DataRowView).Row;
                Notification lblTaskInformation = e.Item.FindControl("singleNotification") as Notification;
                lblTaskInformation.Application = this.m_App;
                lblTaskInformation.UserName = DornenoGlobal.ConvertNullAndTrim(dr["SENDER"]);
                // The role is obtained by passing the trimmed USERROLEKEY text to
                // FromUserRoleKey18.
                lblTaskInformation.UserRole = m_App.UserRole.FromUserRoleKey18(DornenoGlobal.ConvertNullAndTrim(dr["USERROLEKEY"]));
                lblTaskInformation.MainItemKey = DornenoGlobal.ConvertNullAndTrim(dr["MAINITEMKEY"]);
                lblTaskInformation.WfItemKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEMKEY"]);
                lblTaskInformation.MarkedAsRead = DornenoGlobal.ConvertNullToBool(dr["MARKEDASREAD"]);
                // The integer in NOTIFICATIONTYPE is cast straight to the NotificationType enum.
                lblTaskInformation.Type = (NotificationType)DornenoGlobal.ConvertNullToInt32(dr["NOTIFICATIONTYPE"]);
                lblTaskInformation.Date = DornenoGlobal.ConvertNullToDate(dr["CREATEDON"]);
                lblTaskInformation.RelItemKey = DornenoGlobal.ConvertNullAndTrim(dr["RELITEMKEY"]);
                lblTaskInformation.NotificationID = DornenoGlobal.ConvertNullAndTrim(dr["ID"]);
                // HANDLER is optional and is set only when the result table has that column, so
                // results with or without it both bind.
                if (dr.Table.Columns.Contains("HANDLER"))
                {
                    lblTaskInformation.Handler = DornenoGlobal.ConvertNullAndTrim(dr["HANDLER"]);
                }
            }
        }

        /// <summary>
        /// Get the recent notifications of the user
        /// </summary>
        /// <returns></returns>
        private DataSet GetRecentNotifications()
        {
            // Returns the same recent-notification DataSet that List mode binds, using the current
            // UserName.
            IDornenoNotification _IDN = new DornenoNotification(m_App);
            DataSet notifications = _IDN.GetRecentNotifications(UserName);
            return notifications;
        }
    }
}
