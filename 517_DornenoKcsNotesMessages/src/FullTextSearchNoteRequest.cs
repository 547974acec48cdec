namespace Dorneno.Kcs.Notes.Messages
{
    using Dorneno.Kcs.Core.Messages;
    using System;

    /// <summary>
    /// Adds specific message class derived from the generic request.
    /// </summary>
    [Serializable]
    public class FullTextSearchNoteRequest : FullTextSearchRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FullTextSearchNoteRequest" /> class.
        /// </summary>
        public FullTextSearchNoteRequest()
            : base()
        {
        }
    }
}
