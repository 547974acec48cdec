/*
 * Serves a user's notifications as DTOs, either as a paged list or as a single notification, and
 * marks them as read. In the list path, GetAllNotifications gets the unread count, sets the start
 * record from Skip and fetches rows with Top. It turns each row into a NotificationField via
 * GetNotificationField and then adds pagination links. Each NotificationField gets description
 * text with HTML tags removed. List entries also get hateoas links from the injected hateoas
 * service, which receives the same App and controller as this service. The list and mark-as-read
 * calls share one lazily created DornenoNotification, while the detail call builds its own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web.Http;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using SydaFen.RestApi.Controllers;
using SydaFen.RestApi.Exceptions;
using SydaFen.RestApi.Model;
using SydaFen.RestApi.Services.Hateoas;
using Ninject;
using Newtonsoft.Json;

namespace SydaFen.RestApi.Services.Notification
{
    public class NotificationsService : BaseApiService, INotificationsService
    {
        #region Constructor / Init
        /// <summary>
        /// Created on first use by the Notification property and kept for the life of this service
        /// instance, so the StartRecord set by one list call stays on it for later calls.
        /// </summary>
        private EvdaBex.DornenoNotification m_dnNotification;
        private IHateoasService m_HateOasService;

        public NotificationsService(IHateoasService hateoas)
        {
            m_HateOasService = hateoas;
        }

        public override DornenoApp.App App
        {
            get
            {
                return base.App;
            }
            set
            {
                base.App = value;
                m_HateOasService.App = value; // hateoas needs app as well
            }
        }

        /// <summary>
        /// Application is assigned only when the object is first created, so the cached
        /// notification keeps the App that was current at that first access.
        /// </summary>
        private DornenoNotification Notification
        {
            get
            {
                if (m_dnNotification == null)
                {
                    m_dnNotification = new DornenoNotification();
                    m_dnNotification.Application = App;

                }
                        
                return m_dnNotification;
            }
        }

        /// <summary>
        /// Base and hateoas service are initialised from the same controller, so links are built in
        /// the same request context as the data.
        /// </summary>
        public override void InitServiceFromController(Controllers.BaseControllerBase baseController)
        {
            base.InitServiceFromController(baseController);
            m_HateOasService.InitServiceFromController(baseController);
        }

        #endregion

        #region "Notifications list"

        /// <summary>
        /// Returns all notifications (based on the OData filter specified in oDataQuery) for the given user. 
        /// </summary>
        /// 
        /// <param name="sUserName"></param>
        /// <param name="oDataQuery"></param>
        /// <returns></returns>
        public Model.Notification GetAllNotifications(string sUserName, ODataQueryParameters oDataQuery)
        {
            // The unread count is fetched separately from the page query, so it covers all of the
            // user's notifications regardless of Skip and Top.
            int iUnreadNotificationsCount = this.GetUnreadNotifcationsCount(this.App, sUserName);

            // A missing Skip starts at record 0, and a missing Top passes 0 as the row limit to
            // GetNotifications.
            this.Notification.StartRecord = (oDataQuery.Skip != null ? oDataQuery.Skip.Value : 0);
            DataSet ds = this.Notification.GetNotifications(sUserName, DateTime.MinValue, (oDataQuery.Top != null ? oDataQuery.Top.Value : 0));

            var oNotifications = ConvertNotificationDataSetToDto(ds, iUnreadNotificationsCount, sUserName, oDataQuery);
            oNotifications.Links = new List<Link>();
            // This replaces the empty list assigned on the line above. The count passed is the
            // total from GetNotificationField, or 0 when it is null.
            oNotifications.Links = AddPaginationLinks(null, null, oDataQuery, m_HateOasService, oNotifications.Count != null ? oNotifications.Count.Value : 0, "notifications");
            return oNotifications;
        }

        public int GetUnreadNotifcationsCount(App app, string sUserName)
        {
            return DornenoNotification.UnreadNotificationCount(this.App, sUserName);
        }

        private Model.Notification ConvertNotificationDataSetToDto(DataSet dsNotification, int iUnreadCount, string sUserName, ODataQueryParameters oDataQuery)
        {
            // iCount is filled through the out parameter while Content is initialised. Object
            // initialisers run in written order, so Count reads the value only after Content has
            // set it.
            int iCount;
            return new Model.Notification
            {
                UnreadNotificationsCount = iUnreadCount,
                Content = this.GetNotificationField(dsNotification, out iCount, sUserName, oDataQuery),
                Count = iCount
            };
        }

        /// <summary>
        /// Converts the notification dataset with notification records to notification dto 
        /// Adds the read/own hateoas reference links
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="iCount"></param>
        /// <param name="sUserName"></param>
        /// <param name="oDataQuery"></param>
        /// <returns></returns>
        private System.Collections.Generic.List<Model.NotificationField> GetNotificationField(DataSet ds, out int iCount, string sUserName, ODataQueryParameters oDataQuery)
        {
            List<NotificationField> results = new List<NotificationField>();


            NotificationField oNotificationField;
            // Expects the dataset to hold at least one table, because Tables[0] is read without a
            // check. Each row becomes one NotificationField.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                oNotificationField = new NotificationField();

                // Column names are matched after lower-casing, so "ItemKey" and "ITEMKEY" both
                // fill itemKey. Columns not listed, such as TOTALCNT, are ignored.
                for (int i = 0; i < row.Table.Columns.Count; i++)
                {
                    switch (row.Table.Columns[i].ColumnName.ToLower())
                    {
                        case "id":
                            oNotificationField.ID = DornenoGlobal.ConvertNullAndTrim(row[i]);
                            break;
                        case "itemkey":
                            oNotificationField.itemKey = DornenoGlobal.ConvertNullAndTrim(row[i]);
                            break;
                        case "mainitemkey":
                            oNotificationField.MainItemKey = DornenoGlobal.ConvertNullAndTrim(row[i]);
                            break;
                        case "createdon":
                            oNotificationField.CreatedOn = DornenoGlobal.ConvertNullToDate(row[i]);
                            break;
                        case "sender":
                            oNotificationField.Sender = DornenoGlobal.ConvertNullAndTrim(row[i]);
                            break;
                        case "userrolekey":
                            oNotificationField.UserRoleKey = DornenoGlobal.ConvertNullAndTrim(row[i]);
                            break;
                        case "markedasread":
                            oNotificationField.MarkedAsRead = DornenoGlobal.ConvertNullToBool(row[i]);
                            break;
                        case "notificationtype":
                            // The stored integer is cast straight to the NotificationType enum.
                            oNotificationField.NotificationType = (NotificationType)DornenoGlobal.ConvertNullToInt32(row[i]);
                            break;
                        case "relitemkey":
                            oNotificationField.RelItemKey = DornenoGlobal.ConvertNullAndTrim(row[i]);
                            break;
                        case "handler":
                            oNotificationField.Handler = DornenoGlobal.ConvertNullAndTrim(row[i]);
                            break;
                    }
                    // Receiver is always the requested user name, not a value from the row.
                    oNotificationField.Receiver = DornenoGlobal.ConvertNullAndTrim(sUserName);
                }

                // The text is built from the fields gathered above, so it depends on every
                // matching column having been read first.
                string sDescription = this.App.WorkFlow.GetNotificationText(oNotificationField.NotificationType,
                                                                                                    oNotificationField.UserRoleKey,
                                                                                                    oNotificationField.Sender,
                                                                                                    oNotificationField.itemKey,
                                                                                                    oNotificationField.MainItemKey,
                                                                                                    oNotificationField.RelItemKey,
                                                                                                    oNotificationField.Handler);

                oNotificationField.Description = RemoveHtmlTagsFromText(sDescription);
                results.Add(oNotificationField);

                // Add own hateoas link
                oNotificationField.Links = new List<Link>
                        {
                            m_HateOasService.GetHateoasReference("self", "notifications", oNotificationField.ID.ToLower()),
                            m_HateOasService.GetHateoasReference("item", "items", oNotificationField.itemKey.ToLower()),
                            m_HateOasService.GetHateoasReference("mainitem", "items", oNotificationField.MainItemKey.ToLower()),
                        };

                // A userpicture link is added only when the sender name resolves to a full name
                // and that full name resolves to a user key. If either lookup gives an empty
                // result, no link is added.
                if (!string.IsNullOrEmpty(oNotificationField.Sender))
                {
                    string sFullName = this.App.Item.GetFullNameFromUserName(oNotificationField.Sender);
                    if (!string.IsNullOrEmpty(sFullName))
                    {
                        string sUserKey = this.App.User.ItemKeyFromFullName(sFullName);
                        if (!string.IsNullOrEmpty(sUserKey))
                        {
                            oNotificationField.Links.Add(m_HateOasService.GetHateoasReference("userpicture", "users", sUserKey.ToLower() + "/picture"));
                        }
                    }
                }
            }

            // Without Skip or Top, Count is the number of rows returned. With paging, it is taken
            // from the TOTALCNT column of the first row when that column exists. For example,
            // Top=10 over 57 matches returns 10 entries with Count 57.
            iCount = results.Count;
            if (oDataQuery.Skip != null || oDataQuery.Top != null)
            {
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Columns.IndexOf("TOTALCNT") >= 0)
                    iCount = DornenoGlobal.ConvertNullToInt32(ds.Tables[0].Rows[0]["TOTALCNT"]);
            }
            return results;
        }

        #endregion

        #region "Notification detail"

        public Model.Notification GetNotification(string sId)
        {
            // Uses its own DornenoNotification loaded by id rather than the shared list instance,
            // with Application set explicitly.
            DornenoNotification dornenoNotification = new DornenoNotification(sId, this.App);
            dornenoNotification.Application = App;
            // Count and unread count are left null because a single notification has no paging.
            return new Model.Notification
            {
                Count = null,
                UnreadNotificationsCount = null,
                Content = FetchNotification(sId, dornenoNotification)
            };
        }

        private List<Model.NotificationField> FetchNotification(string sId, DornenoNotification dnNotification)
        {
            List<NotificationField> results = new List<NotificationField>();

            // Fields are copied from the loaded notification object, including Receiver. Unlike
            // list entries, no hateoas links are added here.
            NotificationField oNotificationField = new NotificationField
            {
                ID = sId,
                itemKey = dnNotification.ItemKey,
                MainItemKey = dnNotification.MainItemKey,
                CreatedOn = dnNotification.CreatedOn,
                Sender = dnNotification.Sender,
                Receiver = dnNotification.Receiver,
                UserRoleKey = dnNotification.UserRoleKey,
                MarkedAsRead = dnNotification.MarkedAsRead,
                NotificationType = dnNotification.Type,
                RelItemKey = dnNotification.RelItemKey,
                Handler = dnNotification.Handler
            };

            string sDescription = this.App.WorkFlow.GetNotificationText(oNotificationField.NotificationType,
                                                                                                    oNotificationField.UserRoleKey,
                                                                                                    oNotificationField.Sender,
                                                                                                    oNotificationField.itemKey,
                                                                                                    oNotificationField.MainItemKey,
                                                                                                    oNotificationField.RelItemKey,
                                                                                                    oNotificationField.Handler);


            oNotificationField.Description = RemoveHtmlTagsFromText(sDescription);
            results.Add(oNotificationField);

            return results;

        }

        /// <summary>
        /// The non-greedy pattern removes each tag separately, so "&lt;b&gt;New&lt;/b&gt; task"
        /// becomes "New task". A null or empty description gives an empty string. Because "." does
        /// not match a newline, a tag that spans lines is left in place.
        /// </summary>
        private string RemoveHtmlTagsFromText(string sDescription)
        {
            if (!string.IsNullOrEmpty(sDescription))
                return Regex.Replace(sDescription, @"<.*?>", string.Empty);

            return string.Empty;
        }




        #endregion

        #region "Mark as read"

        /// <summary>
        /// Uses the shared notification instance.
        /// </summary>
        public bool MarkNotificationAsRead(string sNotificationId)
        {
            return this.Notification.MarkNotificationAsRead(sNotificationId, true);
        }

        /// <summary>
        /// Uses the shared notification instance, whose Application is the App set at its first
        /// access.
        /// </summary>
        public bool MarkAllNotificationsAsRead(NotificationChange change)
        {
            return this.Notification.MarkAllNotificationsAsRead();
        }

        #endregion
    }
}
