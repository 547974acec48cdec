/*
 * Popup page where the current user picks which users and roles from their address book they
 * receive notifications from, and whether notifications also go by email. On first request,
 * GetUnSubscribedNotifications collects the targets that are unsubscribed from every type.
 * RenderUserList then binds the address-book XML to a repeater, whose item handler adds a checkbox
 * per target, unchecked for those collected targets. The email checkbox is rebuilt on every
 * request. On save, one postback argument of SOH-separated "name|flag" entries feeds both the
 * subscription table update and the email setting. Afterwards the cached unsubscription data is
 * cleared and reset is broadcast.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorneno.EvdaBex;
using Dorneno.TorraDex;
using static Dorneno.TorraDex.Common;
using System.Diagnostics;
using System.Xml;
using System.Text;
using System.Data;

namespace Dorneno.SydaFen
{
    /// <summary>
    /// Lets the current user choose the users and roles whose notifications are received
    /// </summary>
    public class ManageNotifications : DornenoBasePage
    {
        protected DornenoScriptManager smQREditForm;
        protected HtmlGenericControl divHelpText;
        protected Label lblHelpText;
        protected Repeater rptUser;
        protected Label LabelNotification;
        protected HtmlGenericControl DivNotification;
        protected System.Web.UI.WebControls.Image ImageFrequency;
        protected System.Web.UI.WebControls.Button btnSave;

        /// <summary>
        /// Upper-cased keys of targets whose notifications are fully unsubscribed. It must be
        /// filled before the repeater binds, because rptUser_ItemDataBound reads it to set each
        /// checkbox.
        /// </summary>
        private List<string> m_lstUnSubscriptions = new List<string>();
        protected override void OnPreInit(EventArgs e)
        {
            // A master page must be set during PreInit; the popup master is used because the page
            // is shown in a selection frame.
            Common.SetWaplMasterPage(this, typeof(DornenoPopupMaster));
            base.OnPreInit(e);
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            ((DornenoPopupMaster)this.Master).DornenoPageTitle = DornenoApp.LoadString("MANAGENOTIFICATIONS_TITLE");
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Event.js");
            // The page script provides ToggleNotificationTypeImage and ShowNotificationTypes,
            // which the generated checkbox and image handlers call.
            Common.IncludeJSFile(this.Page, "aspx.managenotifications.js");
            if (!IsPostBack)
            {
                // The unsubscribed list is gathered before RenderUserList, since binding reads it;
                // both run only on the first request, so a save postback does not rebuild the user
                // checkboxes.
                GetUnSubscribedNotifications();
                RenderUserList();
            }
        }

        /// <summary>
        /// Get the list of unsubscribe notifications related to the current user
        /// </summary>
        private void GetUnSubscribedNotifications()
        {
            try
            {
                // Looks up the cached unsubscription rows keyed by the current user's upper-case
                // name; no match or a null result leaves the list empty.
                DataRowView[] drv = DornenoApp.WorkFlow.UNSubscribedNotification.FindRows(DornenoApp.User.UserName.ToUpper());
                if (drv != null && drv.Length > 0)
                {
                    int iAllNoficationTypeValue = DornenoNotification.GetAllNotificationTypesValue(DornenoApp);
                    foreach (DataRowView drv1 in drv)
                    {
                        bool bAdd = true;
                        // A row counts as fully unsubscribed when its type mask is empty or equals
                        // the value of all types. If that value were 7, rows with 7 or no mask are
                        // added and a row with 3 is not. Partly unsubscribed targets keep their
                        // checkbox checked.
                        if (!string.IsNullOrEmpty(DornenoGlobal.ConvertNullAndTrim(drv1["UNSUBSCRIBEDNOTIFICATIONTYPE"])) && DornenoGlobal.ConvertNullToInt32(drv1["UNSUBSCRIBEDNOTIFICATIONTYPE"]) != iAllNoficationTypeValue)
                        {
                            bAdd = false;
                        }

                        if (bAdd)
                        {
                            m_lstUnSubscriptions.Add(DornenoGlobal.ConvertNullAndTrim(drv1["UNSUBSCRIBEDUSERS"]));
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Trace.Write(ex);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The save is processed before the email option is built, so the option is built after
            // any update in this request.
            if (IsPostBack)
            {
                ProcessPagePostback();
            }
            btnSave.Text = DornenoApp.LoadString("EDITFORMBUTTON_SAVE");
            lblHelpText.Text = DornenoApp.LoadString("MANAGENOTIFICATIONS_INTRO");
            // The email checkbox is built on every request, postbacks included, because it is
            // created in code and is not rebuilt otherwise.
            LoadSendNotificationOption();
        }
        /// <summary>
        /// Load checkbox to enable/disable sending email for notification
        /// </summary>
        private void LoadSendNotificationOption()
        {
            try
            {
                LabelNotification.Text = DornenoApp.LoadString("SENDNOTIFICATION_BYEMAIL");
                HtmlInputCheckBox chkBox = new HtmlInputCheckBox();
                // A fixed ID gives the checkbox the same client ID on every request, which the
                // label's for attribute depends on.
                chkBox.ID = "Notifications_CHK";
                DornenoUser logUser = new DornenoUser(DornenoApp, DornenoApp.User.UserName);
                // The initial state comes from a DornenoUser loaded for the current user name, not
                // from DornenoApp.User.
                chkBox.Checked = logUser.SubscribedEmailNotifications;

                HtmlGenericControl lblControl = new HtmlGenericControl("label");
                lblControl.Attributes.Add("for", this.DivNotification.ClientID.Replace("DivNotification", string.Empty) + chkBox.ClientID);
                lblControl.Attributes.Add("off-label", DornenoApp.LoadString("CHECKLIST_UNCHECKED_STRING"));
                lblControl.Attributes.Add("on-label", DornenoApp.LoadString("CHECKLIST_CHECKED_STRING"));

                // The frequency image and its handlers are set up only when the image control
                // exists in the markup; the checkbox is added either way.
                if (ImageFrequency != null)
                {
                    string sURL = "EmailNotificationFrequency.aspx";
                    // Clicking the image opens EmailNotificationFrequency.aspx through showpopup
                    // and returns false so the click goes no further.
                    ImageFrequency.Attributes.Add("onClick", "showpopup('" + sURL + "', '', 1/2, 250); return false;");
                    if (!chkBox.Checked)
                    {
                        // When email is off, the image starts grey; ToggleNotificationTypeImage
                        // switches it as the checkbox changes.
                        ImageFrequency.Attributes["src"] = "images/edit@2x_grey.png";
                    }
                    
                    string trackHealthMetricJobs = string.Empty;
                    if (DornenoApp.Config.EnableHealthMonitorTracking)
                    {
                        trackHealthMetricJobs = "if (this.checked) trackEvent('NotificationEmailSwitch','ON'); else trackEvent('NotificationEmailSwitch','OFF');";                            
                    }
                    // The image's client ID is concatenated into the format string, and {0}
                    // receives the tracking script, or nothing when tracking is off.
                    chkBox.Attributes.Add("onchange", string.Format("ToggleNotificationTypeImage('" + ImageFrequency.ClientID + "', event); {0} return false;",trackHealthMetricJobs));                    
                }

                DivNotification.Controls.Add(chkBox);
                DivNotification.Controls.Add(lblControl);
            }
            catch (System.Exception ex)
            {
                Trace.Write(ex);
            }
        }

        private void ProcessPagePostback()
        {
            String sPostbackControl = Request.Params["__EVENTTARGET"];
            String sPostbackControlArgs = Request.Params["__EVENTARGUMENT"];
            // Only a postback whose event target contains "saveusernotifications", compared in
            // lower case, saves anything. The same argument is handed to both updates, each
            // picking out the entries it handles.
            if (sPostbackControl != null && sPostbackControl.ToLower().IndexOf("saveusernotifications") > -1)
            {
                UpdateNotificatonSubscription(sPostbackControlArgs);
                UpdateSendNotificationCheck(sPostbackControlArgs);
            }
        }

        /// <summary>
        /// Populate the list of users in repeater
        /// list of users which has the current user added in user's address book
        /// </summary>
        private void RenderUserList()
        {
            StringBuilder sbAddressBookNode = new StringBuilder();
            XmlDocument xdUserlist = new XmlDocument();
            try
            {
                // GetBooksAsXml writes the address-book XML for the AB_ROOT node into the builder.
                // The children of the document's first node become the repeater rows.
                Common.GetBooksAsXml("AB_ROOT", ref sbAddressBookNode);
                xdUserlist.LoadXml(sbAddressBookNode.ToString());
                XmlNode xnUserList = xdUserlist.ChildNodes[0];
                if (xnUserList != null)
                {
                    rptUser.DataSource = xnUserList.ChildNodes;
                    rptUser.DataBind();
                }

            }
            catch (System.Exception ex)
            {
                // A failure to build or parse the XML is only traced, and the repeater is left
                // unbound.
                Trace.WriteLine(ex);
            }
        }
        protected void rptUser_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            try
            {
                DornenoUserImage uiUserImage = e.Item.FindControl("dui") as DornenoUserImage;
                if (uiUserImage != null)
                {
                    if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
                    {
                        XmlNode xi = e.Item.DataItem as XmlNode;
                        if (xi != null)
                        {
                            // The item key is moved from the AB_ROOT prefix to AB_ACTIVE before it
                            // is shortened below.
                            string sItemKey = DornenoGlobal.GetAttributeValue(ref xi, "ITEM_KEY").Replace("AB_ROOT", "AB_ACTIVE");
                            string sImageURL = DornenoGlobal.GetAttributeValue(ref xi, "IMAGEURL");
                            // A row is treated as a role when its image URL ends with one of the
                            // two role icon names, compared without regard to case; any other row
                            // is a user.
                            bool bIsRole = 
                              sImageURL.EndsWith("userroles.gif",StringComparison.InvariantCultureIgnoreCase) || 
                              sImageURL.EndsWith("b_userroles.png", StringComparison.InvariantCultureIgnoreCase);
                            // Splitting into at most three parts keeps underscores in the last
                            // part: "AB_ACTIVE_USER_1" becomes "USER_1". A key with only two
                            // parts, or one starting with '_', is kept whole.
                            if (sItemKey.IndexOf('_') > 0)
                            {
                                string[] asItemKeys = sItemKey.Split("_".ToCharArray(),3);
                                if (asItemKeys.Length == 3)
                                {
                                    sItemKey = asItemKeys[2];
                                }
                            }
                            uiUserImage.Identifier = sItemKey;
                            uiUserImage.ImageType = bIsRole ? TorraDex.DornenoUserImage.MiraTixType.Role : TorraDex.DornenoUserImage.MiraTixType.User;

                            Label lblUser = e.Item.FindControl("lblUser") as Label;
                            if (lblUser != null)
                            {

                                lblUser.Text = DornenoGlobal.HtmlEncode(DornenoGlobal.GetAttributeValue(ref xi, "TEXT1"));
                                lblUser.ToolTip = DornenoGlobal.HtmlAttributeEncode(lblUser.Text);
                            }

                            HtmlGenericControl chkContainer = e.Item.FindControl("chkContainer") as HtmlGenericControl;
                            if (chkContainer != null)
                            {
                                HtmlInputCheckBox chkBox = new HtmlInputCheckBox();
                                chkBox.ID = sItemKey + "_CHK";
                                chkBox.Attributes.Add("username", sItemKey); //Storing user name in custom attribute to use it while updating
                                // List.Contains compares exact strings, so the key must match the
                                // stored UNSUBSCRIBEDUSERS value, case included, for the box to
                                // start unchecked.
                                chkBox.Checked = !m_lstUnSubscriptions.Contains(sItemKey); //If User found in list of unsubscibed the don't check it.

                                HtmlGenericControl lblControl = new HtmlGenericControl("label");
                                // The label's for attribute is the container's client ID with
                                // "chkContainer" removed, plus the checkbox's ClientID read before
                                // it is added, aiming at the checkbox's rendered ID.
                                lblControl.Attributes.Add("for", chkContainer.ClientID.Replace("chkContainer", string.Empty) + chkBox.ClientID);
                                lblControl.Attributes.Add("off-label", DornenoApp.LoadString("CHECKLIST_UNCHECKED_STRING"));
                                lblControl.Attributes.Add("on-label", DornenoApp.LoadString("CHECKLIST_CHECKED_STRING"));

                                chkContainer.Controls.Add(chkBox);
                                chkContainer.Controls.Add(lblControl);

                                System.Web.UI.WebControls.Image imgNotificatonType = e.Item.FindControl("imgNotificatonType") as System.Web.UI.WebControls.Image;
                                if (imgNotificatonType != null)
                                {
                                    imgNotificatonType.Attributes.Add("username", sItemKey);
                                    // bIsRole is lower-cased to "true" or "false" so that it
                                    // reaches ShowNotificationTypes as a script boolean; the
                                    // username attribute tells the script which target to open.
                                    imgNotificatonType.Attributes.Add("onClick", "ShowNotificationTypes(this, event, " + bIsRole.ToString().ToLower() + "); return false;");
                                    if (!chkBox.Checked)
                                    {
                                        // A grey image marks a target that is switched off;
                                        // ToggleNotificationTypeImage changes it when the checkbox
                                        // changes.
                                        imgNotificatonType.Attributes["src"] = "images/edit@2x_grey.png";
                                    }

                                    string trackHealthMetricJobs = string.Empty;
                                    if (DornenoApp.Config.EnableHealthMonitorTracking)
                                    {
                                        trackHealthMetricJobs = "if (this.checked) trackEvent('NotificationContainerSwitch','ON'); else trackEvent('NotificationContainerSwitch','OFF');";                                        
                                    }
                                                                        
                                    //This javascript will toggle image (imgNotificationType) on click of check box.
                                    chkBox.Attributes.Add("onchange", string.Format("ToggleNotificationTypeImage('" + imgNotificatonType.ClientID + "', event);{0} return false;", trackHealthMetricJobs));
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Updates the <see cref="DornenoUser.SubscribedEmailNotifications"/> based on
        /// incoming postback args
        /// </summary>
        /// <param name="sPostbackControlArgs">
        /// Value is in the format of {checked}|{0/1}+SOH, 
        /// Example: true|0SOHtrue|1SOHtrue|1SOH, where SOH is a Start of heading character.        
        /// </param>
        private void UpdateSendNotificationCheck(String sPostbackControlArgs)
        {
            try
            {
                // Only entries containing "SendNotification" change the setting. An entry ending
                // in "|0" turns email off and any other ending turns it on, so
                // "SendNotification|1" enables it. With several such entries, the last one wins.
                String[] sArguments = sPostbackControlArgs.Split('\u0001');
                foreach (String sArgument in sArguments)
                {
                    if (String.IsNullOrWhiteSpace(sArgument))
                    {
                        continue;
                    }
                    if (!sArgument.Contains("SendNotification"))
                    {
                        continue;
                    }
                    DornenoApp.User.SubscribedEmailNotifications = !sArgument.EndsWith("|0");
                    // Removes the cached list of email recipients each time the setting is
                    // written, so that list is rebuilt from the new value on its next read.
                    DornenoApp.Cache.ExpiringCache.Remove("UserListForEmailNotification");
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Update UNSUBSCRIBEDNOTIFICATIONS for subscribed(add) and unsubscribed(delete) user.
        /// </summary>
        /// <param name="sNotificationUsers"></param>
        private void UpdateNotificatonSubscription(string sNotificationUsers)
        {
            try
            {
                string strQuery = string.Empty;
                if (!string.IsNullOrWhiteSpace(sNotificationUsers))
                {
                    int iAllNoficationTypeValue = DornenoNotification.GetAllNotificationTypesValue(DornenoApp);
                    // Each SOH-separated entry is "name|flag"; the name is upper-cased before use,
                    // and entries ending in neither "|0" nor "|1" are skipped.
                    foreach (string noftUser in sNotificationUsers.Split('\u0001'))
                    {
                        if (!string.IsNullOrWhiteSpace(noftUser))
                        {
                            string[] sValues = noftUser.Split('|');
                            string sNotUser = sValues[0];
                            if (!string.IsNullOrEmpty(sNotUser))
                            {
                                sNotUser = sNotUser.ToUpper();
                                string sCurrUser = DornenoApp.User.UserName.ToUpper();
                                // Unchecking a target stores a row whose type mask is null, which
                                // GetUnSubscribedNotifications treats as unsubscribed from every
                                // type. An existing row has any partial mask cleared to null
                                // rather than getting a second row.
                                if (noftUser.EndsWith("|0")) //unsubscribed
                                {
                                    //Check for duplicate because findrow and query don't consider the blank space at the end.
                                    strQuery = "SELECT COUNT(ID) FROM UNSUBSCRIBEDNOTIFICATIONS WHERE " + DornenoApp.DataConn.UpperWhenNeeded("USERNAME") + " = " + DornenoApp.DataConn.SqlEncode(sCurrUser) + " AND " + DornenoApp.DataConn.UpperWhenNeeded("UNSUBSCRIBEDUSERS") + " = " + DornenoApp.DataConn.SqlEncode(sNotUser);
                                    int iCountExist = DornenoApp.DataConn.SqlFirstNum(strQuery);
                                    if (iCountExist <= 0)
                                    {
                                        strQuery = "INSERT INTO UNSUBSCRIBEDNOTIFICATIONS (ID, USERNAME, UNSUBSCRIBEDUSERS) VALUES  (" + DornenoApp.DataConn.SqlEncode(NortaLia.DornenoGetUID()) + "," + DornenoApp.DataConn.SqlEncode(sCurrUser) + ", " + DornenoApp.DataConn.SqlEncode(sNotUser) + ")"; 
                                    }
                                    else
                                    {
                                        strQuery = "UPDATE UNSUBSCRIBEDNOTIFICATIONS SET UNSUBSCRIBEDNOTIFICATIONTYPE = null WHERE " + DornenoApp.DataConn.UpperWhenNeeded("USERNAME") + " = " + DornenoApp.DataConn.SqlEncode(sCurrUser) + " AND " + DornenoApp.DataConn.UpperWhenNeeded("UNSUBSCRIBEDUSERS") + " = " + DornenoApp.DataConn.SqlEncode(sNotUser);
                                    }
                                    DornenoApp.DataConn.SqlExec(strQuery);
                                }
                                else if (noftUser.EndsWith("|1")) //Subscribed
                                {
                                    // Checking a target deletes its row only when the mask is 0,
                                    // null or the value of all types. A row with a partial mask
                                    // from ManageNotificationType is kept, so per-type choices
                                    // survive.
                                    strQuery = "DELETE FROM UNSUBSCRIBEDNOTIFICATIONS WHERE " + DornenoApp.DataConn.UpperWhenNeeded("USERNAME") + " = " + DornenoApp.DataConn.SqlEncode(sCurrUser) + " AND " + DornenoApp.DataConn.UpperWhenNeeded("UNSUBSCRIBEDUSERS") + " = " + DornenoApp.DataConn.SqlEncode(sNotUser) + " AND (UNSUBSCRIBEDNOTIFICATIONTYPE = 0 OR UNSUBSCRIBEDNOTIFICATIONTYPE IS NULL OR UNSUBSCRIBEDNOTIFICATIONTYPE = " + iAllNoficationTypeValue.ToString() + " ) ";
                                    DornenoApp.DataConn.SqlExec(strQuery);
                                }
                            }
                        }
                    }
                }
                // Runs even when the argument is empty: the local cache entry is cleared and reset
                // is broadcast with the same key, so lookups such as FindRows reload. The popup is
                // then hidden.
                DornenoApp.Cache.ExpiringCache.Remove("UNSubscribedNotification");
                DornenoApp.SendCacheReset(new Dorneno.DornenoApp.SendCacheResetParameters() { DornenoApp = DornenoApp, ExpiringCacheKey = "UNSubscribedNotification" });
                Page.ClientScript.RegisterStartupScript(GetType(), "ClosePopup", "HideSelectionFrame();", true);
            }
            catch (System.Exception ex)
            {
                // Any failure is only traced. Statements already run stay applied, and the cache
                // reset and popup close are skipped when the failure comes before them.
                Trace.WriteLine(ex);
            }
        }
    }
}
