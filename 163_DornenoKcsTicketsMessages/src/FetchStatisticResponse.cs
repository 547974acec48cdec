using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tickets.Messages
{
    /// <summary>
    /// Statistics reply derives from Message rather than ActionResponse.
    /// </summary>
    [Serializable]
    public class FetchStatisticResponse : Message
    {
        public FetchStatisticResponse() : base()
        {
        }
    }
}
