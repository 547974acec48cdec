/*
 * One sync rule made of a field name, a value and a condition, all kept as plain strings.
 */
namespace Dorneno.Kcs.Tickets.Dtos
{
    public class TicketSyncCriteriaDto
    {
        public string FieldName { get; set; }
        public string FieldValue { get; set; }
        public string FieldCondition { get; set; }
    }
}
