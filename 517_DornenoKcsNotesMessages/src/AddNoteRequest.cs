namespace Dorneno.Kcs.Notes.Messages
{
    using Dorneno.Kcs.Core.Messages;
    using Dorneno.Kcs.Notes.Dtos;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Request message to add a new note.
    /// </summary>
    [Serializable]
    public class AddNoteRequest : Message
    {
        public List<NoteRelatedEntityDto> RelatedEntities { get; set; }
        public NotificationMessageDto NotificationMessageDto { get; set; }

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AddNoteRequest"/>.
        /// </summary>
        public AddNoteRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AddNoteRequest"/> class.
        /// </summary>
        /// <param name="noteEntityDto">Object of <see cref="NoteEntityDto"/>.</param>
        /// <param name="noteRelatedEntityDtoList">List object of <see cref="NoteRelatedEntityDto"/>.</param>
        /// <param name="notificationMessageDto">Object of <see cref="NotificationMessageDto"/>.</param>
        public AddNoteRequest(NoteEntityDto noteEntityDto, List<NoteRelatedEntityDto> noteRelatedEntityDtoList, NotificationMessageDto notificationMessageDto)
        {
            // All three are stored as given, with no null check.
            this.NoteEntityDto = noteEntityDto;
            // The caller's list reference is kept, not copied, so changes made to that list after
            // construction also show in this request.
            this.RelatedEntities = noteRelatedEntityDtoList;
            this.NotificationMessageDto = notificationMessageDto;
        }

        #endregion Public Constructors

        /// <summary>
        /// Gets or sets the NoteEntityDto.
        /// </summary>
        public NoteEntityDto NoteEntityDto { get; set; }
    }
}
