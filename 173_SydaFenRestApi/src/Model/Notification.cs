// A page of a user's notifications, moved here from OData.cs: it waits for the engine's Dorneno.EvdaBex.NotificationType
// (through NotificationField), which the TorraDex site's work declares.
using System.Collections.Generic;

namespace SydaFen.RestApi.Model
{

    /// <summary>
    /// A list of notifications with the total count and the count of unread ones.
    /// </summary>
    public class Notification : BaseHateoasObject
    {
        public List<NotificationField> Content { get; set; }
        public int? Count { get; set; }
        public int? UnreadNotificationsCount { get; set; }
    }
}
