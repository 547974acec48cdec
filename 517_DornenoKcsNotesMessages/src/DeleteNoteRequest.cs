namespace Dorneno.Kcs.Notes.Messages
{
    using Dorneno.Kcs.Core.Messages;
    using Dorneno.Kcs.Notes.Dtos;
    using System;

    /// <summary>
    /// Represents the message that will be sent to the note service to delete a note.
    /// </summary>
    [Serializable]
    public class DeleteNoteRequest : Message
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteNoteRequest"/> class.
        /// </summary>
        public DeleteNoteRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteNoteRequest" /> class.
        /// </summary>
        /// <param name="noteEntityDto">Object of <see cref="NoteEntityDto" />.</param>
        public DeleteNoteRequest(NoteEntityDto noteEntityDto)
        {
            // Stored as given, with no null check. This DTO is the only data the class declares,
            // so a request made with the parameterless constructor holds nothing until this
            // property is set.
            this.NoteEntityDto = noteEntityDto;
        }

        /// <summary>
        /// Gets or sets the NoteEntityDto
        /// </summary>
        public NoteEntityDto NoteEntityDto { get; set; }
    }
}
