using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.ContactHistory.Dtos;
using System;

namespace Dorneno.Kcs.ContactHistory.Messages
{
    /// <summary>
    /// Declares no members of its own; anything it returns must come from the Message base.
    /// </summary>
    [Serializable]
    public class FetchStatisticResponse : Message
    {
        public FetchStatisticResponse()
        {
        }
    }
}
