using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.ContactHistory.Messages
{
    /// <summary>
    /// Represents a search related ContactHistory to this entity.
    /// </summary>
    public class SearchRelatedContactHistoryToEntity : Message
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SearchRelatedContactHistoryToEntity"/> class.
        /// </summary>
        public SearchRelatedContactHistoryToEntity()
        {
        }

        public SearchRelatedObject SearchRelatedObject { get; set; }
    }
}
