namespace Dorneno.Kcs.Notes.Messages
{
    using Dorneno.Kcs.Core.Messages;
    using System;

    /// <summary>
    /// Represents the message containing the results of bulk deletion of multiple notes.
    /// </summary>
    [Serializable]
    public class BulkDeleteNoteResponse : ActionResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BulkDeleteNoteResponse" /> class.
        /// </summary>
        public BulkDeleteNoteResponse()
        {
        }
    }
}
