/*
 * Empty Message subtype; it adds no data beyond what Message carries.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Sessions.Messages
{
    public class CachePendingSessionsRequest : Message
    {
        public CachePendingSessionsRequest()
        { }
    }
}
