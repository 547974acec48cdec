namespace Dorneno.Kcs.Notes.Messages
{
    using Dorneno.Kcs.Core.Messages;

    /// <summary>
    /// Request message to search for the relationship between the notes and employee.
    /// </summary>
    public class SearchRelatedNoteToNative : Message
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SearchRelatedNoteToNative"/> class.
        /// </summary>
        public SearchRelatedNoteToNative()
        {
        }

        public System.Collections.Generic.List<Dorneno.Kcs.Core.Dtos.SearchRelatedObject> SearchRelatedObjectList { get; set; }

        public Dorneno.Kcs.Core.Dtos.SearchRelatedObject MainItem { get; set; }
    }
}
