using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    /// <summary>
    /// Cache Popular EntityRequest
    /// </summary>
    [Serializable]
    public class CachePopularEntityRequest : Message
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CachePopularEntityRequest"/> class.
        /// </summary>
        public CachePopularEntityRequest()
        { }
    }
}
