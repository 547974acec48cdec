using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.ContactHistory.Messages
{
    /// <summary>
    /// Represents a statistic fetch request.
    /// </summary>
    [Serializable]
    public class FetchStatisticRequest : Message
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FetchStatisticRequest"/> class.
        /// </summary>
        public FetchStatisticRequest()
        {
        }
    }
}
