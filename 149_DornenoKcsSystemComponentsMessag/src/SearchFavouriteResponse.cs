using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    /// <summary>
    /// Message for searching a favourite
    /// </summary>
    [Serializable]
    public partial class SearchFavouriteResponse : Message
    {
        /// <summary>
        /// Message for searching a favourite
        /// </summary>
        public SearchFavouriteResponse()
        { }
    }
}
