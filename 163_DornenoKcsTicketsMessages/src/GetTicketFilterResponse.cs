using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tickets.Messages
{
    /// <summary>
    /// Reply carrying ticket filters; derives from Message directly.
    /// </summary>
    public class GetTicketFilterResponse : Message
    {
        public GetTicketFilterResponse() : base()
        {
        }
    }
}
