namespace Dorneno.Kcs.Notes.Messages
{
    using Dorneno.Kcs.Core.Messages;
    using Dorneno.Kcs.Core.Dtos;

    /// <summary>
    /// Request message to search for the relationship between the notes and employee.
    /// </summary>
    public class SearchRelatedNoteToEntity : Message
    {
        public SearchRelatedObject SearchRelatedObject { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchRelatedNoteToEntity"/> class.
        /// </summary>
        public SearchRelatedNoteToEntity()
        {
        }
    }
}
