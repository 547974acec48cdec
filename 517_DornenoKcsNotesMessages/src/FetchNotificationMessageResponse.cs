namespace Dorneno.Kcs.Notes.Messages
{
    using Dorneno.Kcs.Core.Messages;
    using Dorneno.Kcs.Notes.Dtos;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Message response for fetching notification message.
    /// </summary>
    [Serializable]
    public class FetchNotificationMessageResponse : Message
    {
        public List<NotificationMessageDto> NotificationMessageDtoList { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FetchNotificationMessageResponse"/> class.
        /// </summary>
        public FetchNotificationMessageResponse()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FetchNotificationMessageResponse" /> class.
        /// </summary>
        /// <param name="notificationMessageDtoList">List object of <see cref="NotificationMessageDto" />.</param>
        public FetchNotificationMessageResponse(List<NotificationMessageDto> notificationMessageDtoList)
        {
            // The list reference is kept,
            // not copied, and a null list is stored as null. Without a constructor initializer,
            // the base constructor is still called implicitly.
            this.NotificationMessageDtoList = notificationMessageDtoList;
        }
    }
}
