namespace Dorneno.Kcs.Notes.Messages
{
    using Dorneno.Kcs.Core.Messages;

    /// <summary>
    /// Request message to cache pending note.
    /// </summary>
    public class CachePendingNoteRequest : Message
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CachePendingNoteRequest"/> class.
        /// </summary>
        public CachePendingNoteRequest()
        {
        }
    }
}
