namespace Dorneno.Kcs.Notes.Messages
{
    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Core.Messages;
    using System;

    /// <summary>
    /// Represents the message that will be sent to the note update service to fetch selective of notes.
    /// </summary>
    [Serializable]
    public class SearchNoteRequest : Message
    {
        public string NoteId { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchNoteRequest"/> class.
        /// </summary>
        public SearchNoteRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchNoteRequest" /> class.
        /// </summary>
        /// <param name="searchDto">A DTO object.</param>
        /// <param name="noteId">A nullable string containing the note Id.</param>
        public SearchNoteRequest(SearchDto searchDto, String noteId)
        {
            this.SearchDto = searchDto;
            // Neither value is checked, so a null note id is stored as passed.
            this.NoteId = noteId;
        }

        /// <summary>
        /// Gets or sets the Search DTO.
        /// </summary>
        public SearchDto SearchDto { get; set; }
    }
}
