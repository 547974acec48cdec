using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tickets.Messages
{
    /// <summary>
    /// Message for searching tickets related to a native item.
    /// </summary>
    public class SearchRelatedTicketToNative : Message
    {
        public SearchRelatedTicketToNative() : base()
        {
        }
    }
}
