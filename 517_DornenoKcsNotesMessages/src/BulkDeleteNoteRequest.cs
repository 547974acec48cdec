namespace Dorneno.Kcs.Notes.Messages
{
    using Dorneno.Kcs.Core.Messages;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Represents the message that will be sent to the bulk delete compliant Notes.
    /// </summary>
    [Serializable]
    public class BulkDeleteNoteRequest : Message
    {
        public DateTime NoteDate { get; set; }
        public List<string> NoteIdList { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BulkDeleteNoteRequest"/> class.
        /// </summary>
        public BulkDeleteNoteRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BulkDeleteNoteRequest" /> class.
        /// </summary>
        /// <param name="noteDate">The note date.</param>
        /// <param name="noteIdList">The note id.</param>
        public BulkDeleteNoteRequest(DateTime noteDate, List<string> noteIdList)
        {
                        this.NoteDate = noteDate;
            // The caller's list reference is kept, not copied. It is not checked for null, for
            // being empty, or for duplicate ids.
            this.NoteIdList = noteIdList;
        }
    }
}
