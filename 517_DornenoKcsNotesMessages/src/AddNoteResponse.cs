namespace Dorneno.Kcs.Notes.Messages
{
    using Dorneno.Kcs.Core.Messages;
    using Dorneno.Kcs.Notes.Dtos;
    using System;

    /// <summary>
    /// Response message to add a new note.
    /// </summary>
    [Serializable]
    public class AddNoteResponse : Message
    {
        public string TaskId { get; set; }

        public NoteActionResult Result { get; set; }
        public NoteEntityDto NoteEntityDto { get; set; }
        public ActionResult NotificationMessageStatus { get; set; }

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AddNoteResponse"/>.
        /// </summary>
        public AddNoteResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AddNoteResponse"/>.
        /// </summary>
        /// <param name="noteActionResult">An object of <see cref="NoteActionResult"/>.</param>
        /// <param name="noteEntityDto">Object of <see cref="NoteEntityDto"/>.</param>
        /// <param name="notificationMessageStatus">An object of <see cref="ActionResult"/>.</param>
        public AddNoteResponse(NoteActionResult noteActionResult, NoteEntityDto noteEntityDto, ActionResult notificationMessageStatus)
        {
            // The note result and the
            // notification status are separate arguments, and neither is derived from the other
            // here.
            this.Result = noteActionResult;
            this.NoteEntityDto = noteEntityDto;
            this.NotificationMessageStatus = notificationMessageStatus;
        }

        #endregion Public Constructors
    }
}
