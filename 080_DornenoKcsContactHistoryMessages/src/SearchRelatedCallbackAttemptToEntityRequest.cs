using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.ContactHistory.Messages
{
    /// <summary>
    /// Represents a search related callback attempt to this entity request.
    /// </summary>
    [Serializable]
    public class SearchRelatedCallbackAttemptToEntityRequest : Message
    {
        public string ContentType { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchRelatedCallbackAttemptToEntityRequest"/> class.
        /// </summary>
        public SearchRelatedCallbackAttemptToEntityRequest()
        {
        }

        /// <summary>
        /// EntityId goes to the Message base, ContentType to this request.
        /// </summary>
        public SearchRelatedCallbackAttemptToEntityRequest(string entityId, string contentType)
        {
            EntityId = entityId;
            ContentType = contentType;
        }
    }
}
