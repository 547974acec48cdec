/*
 * Payload-free request; only its type distinguishes it from other Message subclasses.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tickets.Messages
{
    public class GetTicketFilterRequest : Message
    {
        public GetTicketFilterRequest() : base()
        {
        }
    }
}
