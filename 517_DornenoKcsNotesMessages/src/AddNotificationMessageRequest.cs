namespace Dorneno.Kcs.Notes.Messages
{
    using Dorneno.Kcs.Core.Messages;
    using Dorneno.Kcs.Notes.Dtos;
    using System;

    /// <summary>
    /// Request message to add notification messages.
    /// </summary>
    [Serializable]
    public class AddNotificationMessageRequest : Message
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AddNotificationMessageRequest" />.
        /// </summary>
        public AddNotificationMessageRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AddNotificationMessageRequest" />.
        /// </summary>
        /// <param name="notificationMessageDto">Object of <see cref="NotificationMessageDto" />.</param>
        public AddNotificationMessageRequest(NotificationMessageDto notificationMessageDto)
        {
            // Stored as given, with no null check. The parameterless constructor leaves this
            // property at its default, so callers using it must set the property themselves.
            this.NotificationMessageDto = notificationMessageDto;
        }

        #endregion Public Constructors

        /// <summary>
        /// Gets or sets the NotificationMessageDto.
        /// </summary>
        public NotificationMessageDto NotificationMessageDto { get; set; }
    }
}
