/*
 * Message carrying a list of SearchRelatedObject items plus one separate MainItem of the same
 * type; both start null.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tickets.Messages
{
    public class SearchRelatedTicketToNative : Message
    {
        public System.Collections.Generic.List<Dorneno.Kcs.Core.Dtos.SearchRelatedObject> SearchRelatedObjectList { get; set; }

        public SearchRelatedTicketToNative() : base()
        {
        }
        public Dorneno.Kcs.Core.Dtos.SearchRelatedObject MainItem { get; set; }
    }
}
