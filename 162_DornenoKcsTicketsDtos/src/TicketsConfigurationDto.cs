/*
 * Holds the whole ticket setup: a group title, the ticket types and the filter lists, each
 * starting with a default, plus a text summary of how many types and rules it has.
 */
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.Tickets.Dtos
{
    public class TicketsConfigurationDto
    {
        /// <summary>
        /// The default holds two words joined by a pipe; nothing in this class splits it.
        /// </summary>
        private string _ticketGroupTitle = "Ticket|Tickets";

        public string TicketGroupTitle
        {
            get { return _ticketGroupTitle; }
            set { _ticketGroupTitle = value; }
        }

        private List<TicketTypeDto> _ticketTypes = new List<TicketTypeDto>();

        public List<TicketTypeDto> TicketTypes
        {
            get { return _ticketTypes; }
            set { _ticketTypes = value; }
        }

        private List<FieldListDto> _filters = new List<FieldListDto>();

        public List<FieldListDto> Filters
        {
            get { return _filters; }
            set { _filters = value; }
        }



        public override string ToString()
        {
            // Counts the types, then flattens every type's Rules to count them together; two types
            // with 3 and 1 rules give "Tickets configuration : 2 types, 4 rules". A null
            // TicketTypes or a null Rules list makes this throw.
            return string.Format("Tickets configuration : {0} types, {1} rules",
                _ticketTypes.Count,
                _ticketTypes.SelectMany(t => t.Rules).Count());
        }
    }
}
