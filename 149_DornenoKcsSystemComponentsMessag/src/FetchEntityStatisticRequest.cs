using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    /// <summary>
    /// FetchEntityStatisticRequest
    /// </summary>
    [Serializable]
    public partial class FetchEntityStatisticRequest : Message
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FetchEntityStatisticRequest"/> class.
        /// </summary>
        public FetchEntityStatisticRequest()
        { }
    }
}
