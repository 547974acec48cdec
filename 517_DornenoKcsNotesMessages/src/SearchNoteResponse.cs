namespace Dorneno.Kcs.Notes.Messages
{
    using Dorneno.Kcs.Core.Messages;
    using Dorneno.Kcs.Notes.Dtos;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Represents the message that will be received as response from the notes database.
    /// </summary>
    [Serializable]
    public class SearchNoteResponse : Message
    {
        public List<NoteEntityDto> NoteDtoList { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchNoteResponse" /> class.
        /// </summary>
        public SearchNoteResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchNoteResponse" /> class.
        /// </summary>
        /// <param name="noteDtoList">A notelist object containing notes.</param>
        public SearchNoteResponse(List<NoteEntityDto> noteDtoList)
        {
            // The caller's list is stored by reference, not
            // copied, and a null list stays null rather than being replaced by an empty one.
            this.NoteDtoList = noteDtoList;
        }
    }
}
