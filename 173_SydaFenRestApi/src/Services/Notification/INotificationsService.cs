/*
 * Declares notification access: listing a user's notifications under an OData query, fetching one,
 * marking one or all as read, and counting a user's unread ones for an App.
 */
using Dorneno.DornenoApp;
using SydaFen.RestApi.Model;

namespace SydaFen.RestApi.Services.Notification
{
    public interface INotificationsService : IBaseApiService
    {
        Model.Notification GetAllNotifications(string sUserName, ODataQueryParameters oDataQuery);

        Model.Notification GetNotification(string sNotificationId);

        bool MarkNotificationAsRead(string sNotificationId);

        bool MarkAllNotificationsAsRead(NotificationChange change);

        int GetUnreadNotifcationsCount(App app, string sUserName);
    }
}
