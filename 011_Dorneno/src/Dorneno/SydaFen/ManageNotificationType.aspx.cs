/*
 * Popup page where the current user picks, for one target user or role named in the query string,
 * which notification types to receive. On first request it reflects over the NotificationType enum
 * to build a table of localized labels and values and binds it to a repeater. The item handler
 * then adds a checkbox for each type, unchecked when the type's bits are all in the stored
 * unsubscribed mask. On save, the postback argument lists type values that are OR-ed into one
 * mask, which is inserted, updated or deleted in UNSUBSCRIBEDNOTIFICATIONS. The shared cache entry
 * is then cleared and the popup closes through client script.
 */
using System;
using Dorneno.TorraDex;
using static Dorneno.TorraDex.Common;
using Dorneno.EvdaBex;
using System.Diagnostics;
using System.Data;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Reflection;

namespace Dorneno.SydaFen
{
    /// <summary>
    /// Lets the current user choose which notification types of a user or role are received
    /// </summary>
    public class ManageNotificationType : DornenoBasePage
    {       
        protected DornenoScriptManager smNotificationType;
        protected HtmlGenericControl divHelpText;
        protected Label lblHelpText;
        protected Repeater rptNotificationTypes;
        protected System.Web.UI.WebControls.Button btnSave;
        /// <summary>
        /// Null means not yet read; filled lazily by UserName.
        /// </summary>
        private string m_sUserName = null;
        /// <summary>
        /// -1 means the mask has not been read yet; 0 or more is the loaded value.
        /// </summary>
        private int m_iUnSubscribedNotificationTypes = -1;
        private string UserName
        {
            get
            {
                // The query string is read once per request and kept upper-cased, so every query
                // and comparison below uses the same upper-case target name.
                if (m_sUserName == null)
                {
                    m_sUserName = Common.GetSafeHtmlQueryString("username").ToUpper();
                }
                return m_sUserName;
            }
     
        }
        private int UnSubscribedNotificationTypes
        {
            get
            {
                // The database is queried only on first access and only when a target name exists;
                // with no name the property stays at -1.
                if (m_iUnSubscribedNotificationTypes < 0 && !string.IsNullOrEmpty(UserName))
                {
                    // Selects the stored mask for the pair (current user, target user), both
                    // upper-cased, with UpperWhenNeeded applied to the columns on the database
                    // side.
                    string sqlQuery = "SELECT UNSUBSCRIBEDNOTIFICATIONTYPE FROM UNSUBSCRIBEDNOTIFICATIONS WHERE " + DornenoApp.DataConn.UpperWhenNeeded("USERNAME") + " = " + DornenoApp.DataConn.SqlEncode(DornenoApp.User.UserName.ToUpper()) + " AND " + DornenoApp.DataConn.UpperWhenNeeded("UNSUBSCRIBEDUSERS") + " = " + DornenoApp.DataConn.SqlEncode(UserName);
                    m_iUnSubscribedNotificationTypes = DornenoApp.DataConn.SqlFirstNum(sqlQuery);
                    // A negative result from SqlFirstNum is stored as 0, meaning no type is
                    // unsubscribed, so later reads skip the query and the page treats the target
                    // as fully subscribed.
                    if (m_iUnSubscribedNotificationTypes < 0)
                    {
                        m_iUnSubscribedNotificationTypes = 0;
                    }
                }
                return m_iUnSubscribedNotificationTypes;
            }
        }
        protected override void OnPreInit(EventArgs e)
        {
            // A master page must be set during PreInit; the popup master is used because the page
            // is shown in a selection frame.
            Common.SetWaplMasterPage(this, typeof(DornenoPopupMaster));
            base.OnPreInit(e);
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            // The event script provides DornenoEventSend, which the save path calls to ask the
            // listening page to refresh.
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Event.js");
            ((DornenoPopupMaster)this.Master).DornenoPageTitle = DornenoApp.LoadString("MANAGENOTIFICATIONTYPE_TITLE");
            // Reading UnSubscribedNotificationTypes here loads the mask before any repeater item
            // is bound, so the item handler sees the stored value rather than the -1 sentinel.
            if (!string.IsNullOrEmpty(UserName) && UnSubscribedNotificationTypes >= 0)
            {
                // The type list and its checkboxes are built only on the first request; a save
                // postback does not rebuild them, because the saved values arrive in the event
                // argument instead.
                if (!this.IsPostBack)
                {
                    LoadNotficationTypes();
                }
                btnSave.Text = DornenoApp.LoadString("EDITFORMBUTTON_SAVE");
                lblHelpText.Text = DornenoApp.LoadString("MANAGENOTIFICATIONTYPE_INTRO");
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // With no target name there is nothing to save, so the postback is ignored.
            if (this.IsPostBack && !string.IsNullOrEmpty(UserName))
            {
                ProcessPagePostback();
            }
        }

        private void ProcessPagePostback()
        {
            String sPostbackControl = Request.Params["__EVENTTARGET"];
            String sPostbackControlArgs = Request.Params["__EVENTARGUMENT"];
            // Only a postback whose event target contains "saveusernotificationtypes", compared in
            // lower case, triggers a save; the event argument carries the type values.
            if (sPostbackControl != null && sPostbackControl.ToLower().IndexOf("saveusernotificationtypes") > -1)
            {
                UpdateUnsubscribedNotificatonTypes(sPostbackControlArgs);
            }        
        }

        private void UpdateUnsubscribedNotificatonTypes(string sUnSelectedNotificationType)
        {
            try
            {
                string strQuery = string.Empty;
                if (!string.IsNullOrEmpty(UserName))
                {
                    // The argument is a '|'-separated list of integer type values; empty pieces
                    // such as a trailing separator are skipped. For example, "1|4|" ORs 1 and 4
                    // into 5.
                    string[] sVal = sUnSelectedNotificationType.Split('|');
                    int iVal = 0;
                    foreach (string strVal in sVal)
                    {
                        if (!string.IsNullOrWhiteSpace(strVal))
                        {
                            iVal |= DornenoGlobal.ConvertNullToInt32(strVal);
                        }
                    }
                    string sCurrUser = DornenoApp.User.UserName.ToUpper();
                    // A mask above zero means at least one type is unsubscribed, so a row must
                    // exist. Zero means every type is received, and the row is deleted.
                    if (iVal > 0)
                    {                        
                        //Check for duplicate because findrow we need not bother about blank space at the end.
                        strQuery = "SELECT COUNT(ID) FROM UNSUBSCRIBEDNOTIFICATIONS WHERE " + DornenoApp.DataConn.UpperWhenNeeded("USERNAME") + " = " + DornenoApp.DataConn.SqlEncode(sCurrUser) + " AND " + DornenoApp.DataConn.UpperWhenNeeded("UNSUBSCRIBEDUSERS") + " = " + DornenoApp.DataConn.SqlEncode(UserName);
                        int iCountExist = DornenoGlobal.ConvertNullToInt32(DornenoApp.DataConn.SqlFirstString(strQuery));
                        // No existing row leads to an INSERT with a fresh ID; otherwise the
                        // existing row's mask is replaced, so one row per (current user, target)
                        // pair is kept.
                        if (iCountExist <= 0)
                        {
                            strQuery = "INSERT INTO UNSUBSCRIBEDNOTIFICATIONS (ID, USERNAME, UNSUBSCRIBEDUSERS, UNSUBSCRIBEDNOTIFICATIONTYPE) VALUES  (" + DornenoApp.DataConn.SqlEncode(NortaLia.DornenoGetUID()) + "," + DornenoApp.DataConn.SqlEncode(sCurrUser) + ", " + DornenoApp.DataConn.SqlEncode(UserName) + ", " + iVal.ToString() + ")";
                        }
                        else
                        {
                            strQuery = "UPDATE UNSUBSCRIBEDNOTIFICATIONS SET UNSUBSCRIBEDNOTIFICATIONTYPE = " + iVal.ToString() + " WHERE " + DornenoApp.DataConn.UpperWhenNeeded("USERNAME") + " = " + DornenoApp.DataConn.SqlEncode(sCurrUser) + " AND " + DornenoApp.DataConn.UpperWhenNeeded("UNSUBSCRIBEDUSERS") + " = " + DornenoApp.DataConn.SqlEncode(UserName);
                        }
                    }
                    else
                    {
                        strQuery = "DELETE FROM UNSUBSCRIBEDNOTIFICATIONS WHERE " + DornenoApp.DataConn.UpperWhenNeeded("USERNAME") + " = " + DornenoApp.DataConn.SqlEncode(sCurrUser) + " AND " + DornenoApp.DataConn.UpperWhenNeeded("UNSUBSCRIBEDUSERS") + " = " + DornenoApp.DataConn.SqlEncode(UserName);
                    }
                    // Exactly one of the INSERT, UPDATE or DELETE statements built above is run.
                    DornenoApp.DataConn.SqlExec(strQuery);
                    // The local cache entry is cleared and a cache reset is broadcast with the
                    // same key, so the next read of unsubscribed notifications reloads from the
                    // table.
                    DornenoApp.Cache.ExpiringCache.Remove("UNSubscribedNotification");
                    DornenoApp.SendCacheReset(new Dorneno.DornenoApp.SendCacheResetParameters() { DornenoApp = DornenoApp, ExpiringCacheKey = "UNSubscribedNotification" });
                    string sScript = string.Empty;                    
                    // When the mask equals the value of all types, the target is now fully
                    // unsubscribed. A 'managenotification' RefreshPage event is sent so the
                    // listening page can redraw its list, where such a target shows unchecked.
                    if (iVal == DornenoNotification.GetAllNotificationTypesValue(DornenoApp))
                    {
                        sScript = " DornenoEventSend(null, 'managenotification', 'RefreshPage', null); ";
                    } 
                    // The popup is always hidden after a save, whether or not the refresh event
                    // was sent.
                    sScript += " HideSelectionFrame(); ";
                    Page.ClientScript.RegisterStartupScript(GetType(), "ClosePopup", sScript, true);
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }


        private void LoadNotficationTypes()
        {
            try
            {
                // Two columns: the localized label shown to the user and the integer type value
                // used as a bit in the mask.
                DataTable dtNotificationTypes = new DataTable("NotificationType");
                dtNotificationTypes.Columns.Add("NOTIFICATIONTYPE", typeof(string));
                dtNotificationTypes.Columns.Add("NOTIFICATIONVALUE", typeof(int));
                DataRow dr = null;
                string sUserLang = DornenoApp.User.Language;
                string sLabel = string.Empty;
                // The usertype=userrole query value, compared case-insensitively, selects role
                // wording for the MakeVisible label.
                bool isUserRoleType = string.Compare(DornenoGlobal.ConvertNullAndTrim(Request.QueryString["usertype"]), "userrole", true) == 0;
                NotificationType ntType = (NotificationType)0;
                // An enum's members are its public static fields; the IsStatic test skips the
                // instance field that holds an enum value's storage.
                foreach (FieldInfo fi in typeof(NotificationType).GetFields())
                {
                    if (fi.IsStatic)
                    {
                        ntType = (NotificationType)fi.GetValue(null);
                        // The zero member is left out, since a zero value has no bit to switch on
                        // or off.
                        if (ntType != (NotificationType)0)
                        {
                            dr = dtNotificationTypes.NewRow();
                            // The resource key is built from the member name, e.g. MakeVisible
                            // gives "NOTIFICATIONTYPE_MAKEVISIBLE", or
                            // "NOTIFICATIONTYPE_MAKEVISIBLE_USERROLE" for a role target.
                            sLabel = "NOTIFICATIONTYPE_" + fi.Name.ToUpper();
                            if (ntType == NotificationType.MakeVisible && isUserRoleType)
                            {
                                sLabel += "_USERROLE";
                            }
                            // The label is loaded in the current user's language instead of the
                            // default.
                            dr["NOTIFICATIONTYPE"] = DornenoApp.LoadString(sLabel, sUserLang);
                            dr["NOTIFICATIONVALUE"] = (int)fi.GetValue(null);
                            dtNotificationTypes.Rows.Add(dr);
                        }
                    }
                }

                if (dtNotificationTypes.Rows.Count > 0)
                {
                    // With no sort or filter set on the view, ToTable returns a copy of the rows
                    // in the order they were added, which is the enum's field order.
                    dtNotificationTypes = dtNotificationTypes.DefaultView.ToTable();
                    rptNotificationTypes.DataSource = dtNotificationTypes;
                    rptNotificationTypes.DataBind();
                }

            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
        /// <summary>
        /// Runs once per repeater row during DataBind in LoadNotficationTypes and builds that row's
        /// label and toggle checkbox.
        /// </summary>
        protected void rptNotificationTypes_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            try
            {
                // Header, footer and separator rows carry no data item and are skipped.
                if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
                {
                    DataRowView dr = e.Item.DataItem as DataRowView;
                    if (dr != null)
                    {

                        Label lblUser = e.Item.FindControl("lblUser") as Label;
                        if (lblUser != null)
                        {
                            // The type label is HTML-encoded for the text; the tooltip then
                            // attribute-encodes that already encoded text.
                            lblUser.Text = DornenoGlobal.HtmlEncode(DornenoGlobal.ConvertNullAndTrim(dr["NOTIFICATIONTYPE"]));
                            lblUser.ToolTip = DornenoGlobal.HtmlAttributeEncode(lblUser.Text);
                        }

                        HtmlGenericControl chkContainer = e.Item.FindControl("chkContainer") as HtmlGenericControl;
                        if (chkContainer != null)
                        {
                            // The checkbox is created in code rather than in markup so that its ID
                            // and custom attribute can carry the type value.
                            HtmlInputCheckBox chkBox = new HtmlInputCheckBox();
                            string sNotificationvalue = DornenoGlobal.ConvertNullAndTrim(dr["NOTIFICATIONVALUE"]);
                            // For example, type value 4 gives the ID "4_CHK".
                            chkBox.ID = sNotificationvalue + "_CHK";
                            chkBox.Attributes.Add("notificationvalue", sNotificationvalue); //Storing notification value in custom attribute to use it while updating
                            chkBox.Checked = true; //If it is not a menber of UnSubscribedNotificationTypes then check it.                           
                            NotificationType ntType = (NotificationType)DornenoGlobal.ConvertNullToInt32(sNotificationvalue);
                            // A type is unchecked only when all of its bits are in the mask. With
                            // a stored mask of 5, type 4 gives 4 & 5 = 4 and is unchecked, while
                            // type 2 gives 0 and stays checked.
                            if (ntType != 0 && ((int)ntType & UnSubscribedNotificationTypes) == (int)ntType )
                            {
                                chkBox.Checked = false;
                            }

                            HtmlGenericControl lblControl = new HtmlGenericControl("label");
                            // The label's for attribute is the container's client ID with
                            // "chkContainer" removed, plus the checkbox's ClientID read before it
                            // is added. This aims the label at the checkbox's rendered ID.
                            lblControl.Attributes.Add("for", chkContainer.ClientID.Replace("chkContainer", string.Empty) + chkBox.ClientID);
                            // off-label and on-label hold the localized texts shown on the switch
                            // for its two states.
                            lblControl.Attributes.Add("off-label", DornenoApp.LoadString("CHECKLIST_UNCHECKED_STRING"));
                            lblControl.Attributes.Add("on-label", DornenoApp.LoadString("CHECKLIST_CHECKED_STRING"));

                            if (DornenoApp.Config.EnableHealthMonitorTracking)
                            {
                                // When tracking is on, each click reports the type name with -ON
                                // or -OFF, depending on the new checked state.
                                string trackHealthMetricJobs = string.Format("if (this.checked) trackEvent('NotificationTypeSwitch','{0}-ON'); else trackEvent('NotificationTypeSwitch','{0}-OFF');", ntType.ToString());                               
                                chkBox.Attributes.Add("onclick",trackHealthMetricJobs);
                            }
                             
                            // The checkbox is added before its label, so the label renders right
                            // after it inside the container.
                            chkContainer.Controls.Add(chkBox);
                            chkContainer.Controls.Add(lblControl);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Errors while binding a row are only traced; that row may render without its
                // label or checkbox.
                Trace.WriteLine(ex);
            }
        }
    }
}
