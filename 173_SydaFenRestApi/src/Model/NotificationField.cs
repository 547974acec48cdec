using System;

namespace SydaFen.RestApi.Model
{
    /// <summary>
    /// NotificationField object 
    /// </summary>
    public class NotificationField : BaseHateoasObject
    {
        /// <summary>
        /// Notification ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// ID of the (sub)item this notification is about
        /// </summary>
        public string itemKey { get; set; }

        /// <summary>
        /// Parent is this notification is available IN
        /// </summary>
        public string MainItemKey { get; set; }

        /// <summary>
        /// DateTime the notification is created
        /// </summary>
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// User that triggered the notification
        /// </summary>
        public string Sender { get; set; }

        /// <summary>
        /// User that will receive the notification(s). * when the user is unknown, or the concept of received notification doesn't apply.
        /// </summary>
        public string Receiver { get; set; }

        /// <summary>
        /// Key of the role to which this notification belongs to
        /// </summary>
        public string UserRoleKey { get; set; }

        /// <summary>
        /// Status of the notification
        /// </summary>
        public bool MarkedAsRead { get; set; }

        /// <summary>
        /// the type of the notification (ASTASK, TASK, MESSAGE, FOLLOWED)
        /// </summary>
        public Dorneno.EvdaBex.NotificationType NotificationType { get; set; }

        /// <summary>
        /// Key of the object that the ItemKey relates to, like a document or case, or information process
        /// </summary>
        public string RelItemKey { get; set; }

        /// <summary>
        /// The kind of notification, like 'change zaakaanvraag', 'evenAdviseren (zaakafhandelen)', 'Wijzigen'
        /// </summary>
        public string Handler { get; set; }

        /// <summary>
        /// The description of the notification, also known as the Action
        /// </summary>
        public string Description { get; set; }
    }

    /// <summary>
    /// Request body for changing a notification's state. It carries only the read flag, so a change
    /// through this type can set or clear MarkedAsRead on a NotificationField and nothing else.
    /// </summary>
    public class NotificationChange
    {
        /// <summary>
        /// True marks the notification as read, false marks it unread again. Being a plain bool, a
        /// body that omits this property deserializes as false rather than leaving the state
        /// unchanged.
        /// </summary>
        public bool Read { get; set; } 
    }
}
