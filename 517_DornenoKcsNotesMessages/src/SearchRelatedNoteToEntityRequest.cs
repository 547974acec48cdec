namespace Dorneno.Kcs.Notes.Messages
{
    using Dorneno.Kcs.Core.Messages;
    using System;

    /// <summary>
    /// Represents the message that will be sent to the Note update service to fetch list of notes related to an entity.
    /// </summary>
    [Serializable]
    public class SearchRelatedNoteToEntityRequest : Message
    {
        public string ContentType { get; set; }
        public string EntitySource { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchRelatedNoteToEntityRequest" /> class.
        /// </summary>
        public SearchRelatedNoteToEntityRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchRelatedNoteToEntityRequest" /> class.
        /// </summary>
        /// <param name="entityId">Entity Id for search.</param>
        /// <param name="contentType">Content type for search.</param>
        /// <param name="entitySource">Entity source for search.</param>
        public SearchRelatedNoteToEntityRequest(string entityId, string contentType, string entitySource)
        {
            // EntityId is inherited from Message; ContentType and EntitySource are declared here. They are all strings, so
            // swapped arguments still compile; keep the order entity id, content type, source.
            // None of them is validated.
            this.EntityId = entityId;
            this.ContentType = contentType;
            this.EntitySource = entitySource;
        }
    }
}
