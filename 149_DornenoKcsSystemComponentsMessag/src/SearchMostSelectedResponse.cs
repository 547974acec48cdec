using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    /// <summary>
    /// Message for searching a most selected
    /// </summary>
    [Serializable]
    public partial class SearchMostSelectedResponse : Message
    {
        /// <summary>
        /// Message for searching a most selected
        /// </summary>
        public SearchMostSelectedResponse()
        { }
    }
}
