namespace Dorneno.Kcs.Notes.Messages
{
    using Dorneno.Kcs.Core.Messages;
    using System;

    /// <summary>
    /// Represents the message that will be sent to the NotesService to remove all the expired notes based on its notes type.
    /// </summary>
    [Serializable]
    public class DeleteExpiredNotesRequest : Message
    {
        public bool IsFromStartup { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteExpiredNotesRequest"/> class.
        /// </summary>
        public DeleteExpiredNotesRequest()
        {
        }
    }
}
