using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Documents.Messages
{
    /// <summary>
    /// Class GetMergeTemplatesRequest.
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.NonEntityMessage)]
    public class GetMergeTemplatesRequest : Message
    {
        /// <summary>
        /// Gets or sets the ticket id.
        /// </summary>
        /// <value>The ticket id.</value>
        public string TicketId { get; set; }

        /// <summary>
        /// Gets or sets the collection id.
        /// </summary>
        /// <value>The collection id.</value>
        public string CollectionId { get; set; }
    }
}
