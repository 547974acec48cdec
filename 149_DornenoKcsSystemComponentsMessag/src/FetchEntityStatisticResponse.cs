using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    /// <summary>
    /// FetchEntityStatisticResponse
    /// </summary>
    [Serializable]
    public partial class FetchEntityStatisticResponse : Message
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FetchEntityStatisticResponse"/> class.
        /// </summary>
        public FetchEntityStatisticResponse()
        { }
    }
}
