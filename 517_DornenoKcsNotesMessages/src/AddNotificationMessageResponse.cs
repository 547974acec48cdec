namespace Dorneno.Kcs.Notes.Messages
{
    using Dorneno.Kcs.Core.Messages;
    using System;

    /// <summary>
    /// Response message to add notification message.
    /// </summary>
    [Serializable]
    public class AddNotificationMessageResponse : Message
    {
        public ActionResult ActionResult { get; set; }

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AddNotificationMessageResponse" />.
        /// </summary>
        public AddNotificationMessageResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AddNotificationMessageResponse" />.
        /// </summary>
        /// <param name="actionResult">An object of <see cref="ActionResult" />.</param>
        public AddNotificationMessageResponse(ActionResult actionResult)
        {
            // The parameterless constructor leaves it at its default, so only this overload sets an
            // outcome.
            this.ActionResult = actionResult;
        }

        #endregion Public Constructors
    }
}
