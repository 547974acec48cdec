namespace Dorneno.Kcs.Notes.Messages
{
    using Dorneno.Kcs.Core.Messages;
    using System;

    /// <summary>
    /// Represents a message for the Fetch Note detail response.
    /// </summary>
    [Serializable]
    public class FetchNoteDetailResponse : FetchDetailResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FetchNoteDetailResponse" /> class.
        /// </summary>
        public FetchNoteDetailResponse()
            : base()
        {
        }
    }
}
