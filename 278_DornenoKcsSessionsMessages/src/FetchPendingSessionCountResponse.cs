using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Sessions.Messages
{
    /// <summary>
    /// Declares no fields; any count travels in members inherited from Message.
    /// </summary>
    [Serializable]
    public class FetchPendingSessionCountResponse : Message
    {
        public FetchPendingSessionCountResponse()
        {
        }
    }
}
