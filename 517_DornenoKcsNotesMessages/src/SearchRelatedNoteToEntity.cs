namespace Dorneno.Kcs.Notes.Messages
{
    using Dorneno.Kcs.Core.Messages;

    /// <summary>
    /// Request message to search for the relationship between the notes and employee.
    /// </summary>
    public class SearchRelatedNoteToEntity : Message
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SearchRelatedNoteToEntity"/> class.
        /// </summary>
        public SearchRelatedNoteToEntity()
        {
        }
    }
}
