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
        /// <summary>
        /// Initializes a new instance of the <see cref="SearchRelatedCallbackAttemptToEntityRequest"/> class.
        /// </summary>
        public SearchRelatedCallbackAttemptToEntityRequest()
        {
        }

        /// <summary>
        /// Both values go to members of the Message base; no extra state is kept here.
        /// </summary>
        public SearchRelatedCallbackAttemptToEntityRequest(string entityId, string contentType)
        {
            EntityId = entityId;
            ContentType = contentType;
        }
    }
}
