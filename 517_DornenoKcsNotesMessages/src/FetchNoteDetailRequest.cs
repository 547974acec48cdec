namespace Dorneno.Kcs.Notes.Messages
{
    using Dorneno.Kcs.Core.Messages;
    using System;

    /// <summary>
    /// Represents a message for the Fetch Note detail request.
    /// </summary>
    [Serializable]
    public class FetchNoteDetailRequest : FetchDetailRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FetchNoteDetailRequest" /> class.
        /// </summary>
        public FetchNoteDetailRequest()
            : base()
        {
        }
    }
}
