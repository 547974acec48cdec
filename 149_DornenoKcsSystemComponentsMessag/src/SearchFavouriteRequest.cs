using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    /// <summary>
    /// Message for searching a favourite
    /// </summary>
    [Serializable]
    public class SearchFavouriteRequest : Message
    {
        /// <summary>
        /// Message for searching a favourite
        /// </summary>
        public SearchFavouriteRequest()
        { }
    }
}
