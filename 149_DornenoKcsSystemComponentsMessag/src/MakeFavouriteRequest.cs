using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    /// <summary>
    /// Message for add an favourite
    /// </summary>
    [Serializable]
    public partial class MakeFavouriteRequest : Message
    {
        /// <summary>
        /// Message for add an favourite
        /// </summary>
        public MakeFavouriteRequest()
        { }
    }
}
