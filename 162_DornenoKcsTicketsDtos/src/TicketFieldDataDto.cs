/*
 * Holds one ticket field or sub-field value as a string, read according to FieldType; Field can
 * carry the full field definition.
 */
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.Tickets.Dtos
{
    public class TicketFieldDataDto
    {
        public string Id { get; set; }

        public string TicketId { get; set; }

        public string FieldId { get; set; }

        public string SubFieldId { get; set; }

        public FieldDataType FieldType { get; set; }

        public FieldDto Field { get; set; }

        public string Data { get; set; }
    }
}
