namespace Dorneno.Kcs.Notes.Messages
{
    using Dorneno.Kcs.Core.Messages;
    using System;

    /// <summary>
    /// ResponseMessage to delete note.
    /// </summary>
    [Serializable]
    public class DeleteNoteResponse : ActionResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteNoteResponse" /> class.
        /// </summary>
        public DeleteNoteResponse()
        {
        }
    }
}
