using System.Collections.Generic;
using Dorneno.Kcs.SystemComponents.Dtos;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    public partial class LogEntityHistoryRequest
    {
        private List<EntityHistoryDto> _entityHistoryItems;
    }

    public partial class LogKeywordPopularItemRequest
    {
        /// <summary>
        /// Gets or sets the keyword popular item to log.
        /// </summary>
        public KeywordPopularItemDto KeywordPopularItem { get; set; }
    }

    public partial class RemovePopularItemRequest
    {
        /// <summary>
        /// Gets or sets the type of the object to remove.
        /// </summary>
        public string ObjectType { get; set; }

        /// <summary>
        /// Gets or sets the id of the object to remove.
        /// </summary>
        public string ObjectId { get; set; }

        /// <summary>
        /// Gets or sets the source of the object to remove.
        /// </summary>
        public string ObjectSource { get; set; }
    }
}
