namespace Dorneno.Kcs.Notes.Messages
{
    using Dorneno.Kcs.Core.Messages;
    using Dorneno.Kcs.Notes.Dtos;
    using System;

    /// <summary>
    /// Request message to search for the relationship between the note and entities related to the note.
    /// </summary>
    [Serializable]
    public class SearchRelatedToNoteRequest : Message
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SearchRelatedToNoteRequest"/> class.
        /// </summary>
        public SearchRelatedToNoteRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchRelatedToNoteRequest" /> class.
        /// </summary>
        /// <param name="noteEntityDto">Object of <see cref="NoteEntityDto"/>.</param>
        public SearchRelatedToNoteRequest(NoteEntityDto noteEntityDto)
        {
            // Stored with no null check. AddNoteResponse carries the same NoteEntityDto type, so a
            // DTO taken from that response can be passed straight in here.
            this.NoteEntityDto = noteEntityDto;
        }

        /// <summary>
        /// Gets or sets the NoteEntityDto.
        /// </summary>
        public NoteEntityDto NoteEntityDto { get; set; }
    }
}
