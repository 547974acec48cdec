using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    /// <summary>
    /// Cache Keyword PopularItem Request
    /// </summary>
    [Serializable]
    public class CacheKeywordPopularItemRequest : Message
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CacheKeywordPopularItemRequest"/> class.
        /// </summary>
        public CacheKeywordPopularItemRequest()
        { }
    }
}
