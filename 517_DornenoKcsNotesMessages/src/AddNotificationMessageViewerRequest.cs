namespace Dorneno.Kcs.Notes.Messages
{
    using Dorneno.Kcs.Core.Messages;
    using Dorneno.Kcs.Notes.Dtos;
    using System;

    /// <summary>
    /// Represents the message that will be sent to the notification message-viewer service to add new entry.
    /// </summary>
    [Serializable]
    public class AddNotificationMessageViewerRequest : Message
    {
        public bool HideForEveryone { get; set; }

        public NotificationMessageViewerDto NotificationMessageViewerDto { get; set; }

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AddNotificationMessageViewerRequest"/> class.
        /// </summary>
        public AddNotificationMessageViewerRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AddNotificationMessageViewerRequest" /> class.
        /// </summary>
        /// <param name="notificationMessageViewerDto"> A DTO containing the employee and notification message.</param>
        public AddNotificationMessageViewerRequest(NotificationMessageViewerDto notificationMessageViewerDto)
        {
            // The viewer DTO is stored with no null check, and the parameterless constructor
            // leaves it at its default.
            this.NotificationMessageViewerDto = notificationMessageViewerDto;
        }

        #endregion Public Constructors
    }
}
