namespace Dorneno.Kcs.Notes.Messages
{
    using Dorneno.Kcs.Core.Messages;
    using System;

    /// <summary>
    /// Represents the message that will be received from the AddNotificationMessageViewer feature.
    /// </summary>
    [Serializable]
    public class AddNotificationMessageViewerResponse : Message
    {
        public ActionResult ActionResult { get; set; }

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AddNotificationMessageViewerResponse"/> class.
        /// </summary>
        public AddNotificationMessageViewerResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AddNotificationMessageViewerResponse" /> class.
        /// </summary>
        /// <param name="actionResult"> An enum containing a the result of creating a new notification message-viewer entry.</param>
        public AddNotificationMessageViewerResponse(ActionResult actionResult)
        {
            // Only this overload sets an
            // outcome. The value passed in is stored without any check.
            this.ActionResult = actionResult;
        }

        #endregion Public Constructors
    }
}
