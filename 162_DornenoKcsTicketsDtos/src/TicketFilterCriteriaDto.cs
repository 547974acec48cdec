/*
 * Describes one ticket filter criterion: a titled field, an optional sub-field and a value for a
 * ticket type, with Type choosing the kind of match.
 */
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.Tickets.Dtos
{
    public class TicketFilterCriteriaDto
    {
        public string Id { get; set; }

        public string Title { get; set; }

        public string TicketTypeId { get; set; }

        public string FieldId { get; set; }

        public FieldDto Field { get; set; }

        public string SubFieldId { get; set; }

        public string Value { get; set; }

        /// <summary>
        /// Defaults to None (0) when unset.
        /// </summary>
        public TicketFilterCriteriaType Type { get; set; }
    }
}
