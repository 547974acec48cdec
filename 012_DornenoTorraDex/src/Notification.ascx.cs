using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;

namespace Dorneno.TorraDex
{
    public partial class Notification : System.Web.UI.UserControl
    {
        /// <summary>
        ///   Attaches DornenoApp to NotificationUI
        /// </summary>
        public App Application { get; set; }
        /// <summary>
        ///   Username of the person we want to create a message about
        /// </summary>
        public String UserName { get; set; }        
        /// <summary>
        ///   Who caused us to make the notification? I.e.: the user of the current
        ///   application (ourselves)
        /// </summary>        
        public NotificationType Type { get; set; }
        /// <summary>
        ///   Date when the event was registered. Shows the date BEFORE the
        ///   Notification text.
        /// </summary>
        public DateTime Date { get; set; }
        /// <summary>
        ///   Userrole. Used to compose notification text.
        /// </summary>
        public String UserRole { get; set; }
        /// <summary>
        /// Main Inform activity itemKey
        /// </summary>
        public String MainItemKey { get; set; }

        public String RelItemKey { get; set; }
        public String WfItemKey { get; set; }

        /// <summary>
        /// Determines if the notification has been marked as read
        /// </summary>
        public Boolean MarkedAsRead { get; set; }

        /// <summary>
        /// Determines the NotificationID
        /// </summary>
        public String NotificationID { get; set; }
        /// <summary>
        /// Determines informer of forwarder
        /// </summary>
        public String Handler { get; set; }

        #region Event Handlers
        /// <summary>
        /// Page load event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Application must be set before load, because the date and all the text depend on it.
            lblDateTime.Text = DornenoGlobal.HtmlEncode(new DornenoDate(Date).ToString(Application.User.Language, true));
            // Built during load because it needs the properties that were set before the control
            // loaded.
            litContent.Text = GetHtmlForNotification(); //we do this here since we must know the value of the date in hand

            dui.ImageType = DornenoUserImage.MiraTixType.User;
            dui.Identifier = UserName;

            string sPage = "DornenoPendingItem";
            // Decision-making activities open a different detail page.
            if (IsDecisionMakingActivity())
            {
                sPage = "DecisionMakingDetails";
            }

            // WfItemKey and NotificationID are concatenated into the script unencoded, unlike the
            // mark-as-read call below.
            divOuter.Attributes.Add("onclick", "showNotification('" + sPage + ".aspx?I=" + WfItemKey + "&ID=" + NotificationID + "');" + Application.Config.GetTrackEventScript("NotificationClicked"));

            // 64175
            this.divOuter.Attributes["class"] += (this.MarkedAsRead ? " notificationread" : " notificationunread");
            this.lblDateTime.CssClass = "notificationDateContents";

            // Mark as read
            ImageButton ibMarkAsRead = new ImageButton();
            // A static client ID with the notification ID appended keeps each button's id unique
            // on a page listing many notifications.
            ibMarkAsRead.ID = "ibMarkAsRead_" + NotificationID;
            ibMarkAsRead.ClientIDMode = ClientIDMode.Static;
            ibMarkAsRead.CssClass = "ImageMarkAsRead";
            if (this.MarkedAsRead)
            {
                ibMarkAsRead.ImageUrl = "images/notification_read.png";
                ibMarkAsRead.ToolTip = Application.LoadString("NOTIFICATIONMARKASUNREAD");
            }
            else
            {
                ibMarkAsRead.ImageUrl = "images/notification_mark_as_read.png";
                ibMarkAsRead.ToolTip = Application.LoadString("NOTIFICATIONMARKASREAD");
            }
            // The script returns false so clicking does not post the page back; the button's ID
            // lets the script update this button.
            ibMarkAsRead.OnClientClick = "javascript:return MarkNotificationAsRead(" + DornenoGlobal.JSEncodeQuoted(NotificationID) + "," + DornenoGlobal.JSEncodeQuoted(ibMarkAsRead.ID) + ", event); return false;";
            divMarkAsReadImage.Controls.Add(ibMarkAsRead);
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// Checks if an activity is a decisionmaking activity
        /// </summary>
        /// <returns></returns>
        private Boolean IsDecisionMakingActivity()
        {
            Boolean bResult = false;

            // Check if the Key2 field contains a decisionmaking link type.
            string sType = Application.Item.QueryField("ITEMTYPE_KEY2", this.WfItemKey);
            if (!string.IsNullOrEmpty(sType))
            {
                DecisionMakingLinkType type = DecisionMakingLinkType.None;
                // Only a defined member name other than None yields true.
                bResult = Enum.TryParse<DecisionMakingLinkType>(sType, true, out type)
                    && type != DecisionMakingLinkType.None
                    && Enum.GetNames(typeof(DecisionMakingLinkType)).Contains(sType.Trim(), StringComparer.OrdinalIgnoreCase);
            }

            return bResult;
        }

        /// <summary>
        /// Produce notification text
        /// The trick that we use is simple: we fetch some text from a (rather large)
        /// bunch of RESID-strings, and plug the pieces together to one totally custom made
        /// message.
        /// These messages are context-dependant, so we (may) need to disclose 
        /// the cause-message of the notification: as well as whom we are talking to.
        /// (We can't use the internals of a notification to see to whom or about what it is, now can we?)
        /// For the message to be correct, it is (indeed!) important to:
        /// 1.) set the right type..
        /// 2.) pass in the WF item and MainActivity key ofcourse, to keep the context(s).
        /// Furthemore, to lookup the right message you must now (indeed) have knowledge about both
        /// 1.) your own current user-role and
        /// 2.) the user-role of the other party, the person to whom you are speaking.
        /// WARNING: These roles are seemingly interchangable objects, they seem not well tied to users,
        /// or users to(gether with) roles, since we seem to be DOING much, but also might be able (and allowed) to do NOTHING
        /// like jumping from 'fiscalist' WF id to 'polikeurist' etc.
        /// </summary>
        /// <returns>
        /// Notification text in HTML, as seen together with a NotificationItem, HTML'ed here,
        /// and this output is a (part of) a string with tags which are being shown in the little
        /// window right below the total menu which presides when pressing the little envelope- symbol
        /// in the top-right corner of the TopBanner (DornenoTopBannerMenu.* is to blame)
        /// </returns>
        private string GetHtmlForNotification()
        {
            string sNotificationText = string.Empty;
        
            // The result is assigned to a Literal, so it is written into the page as HTML without
            // encoding.
            return this.Application.WorkFlow.GetNotificationText(this.Type, this.UserRole, this.UserName, this.WfItemKey, this.MainItemKey, this.RelItemKey, Handler);
        }
        #endregion
    }
}
