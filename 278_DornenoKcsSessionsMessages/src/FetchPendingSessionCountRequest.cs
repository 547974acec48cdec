/*
 * Serializable Message subtype with no fields of its own, only a parameterless constructor.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Sessions.Messages
{
    [Serializable]
    public class FetchPendingSessionCountRequest : Message
    {
        public FetchPendingSessionCountRequest()
        {
        }
    }
}
