using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    /// <summary>
    /// Message for search an most selected
    /// </summary>
    [Serializable]
    public partial class SearchMostSelectedRequest : Message
    {
        /// <summary>
        /// Message for search an most selected
        /// </summary>
        public SearchMostSelectedRequest()
        { }
    }
}
