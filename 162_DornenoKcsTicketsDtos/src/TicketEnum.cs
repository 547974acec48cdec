/*
 * Declares the ticket enums; each starts at 0, so an unset value reads as None, Normal or None.
 */
namespace Dorneno.Kcs.Tickets.Dtos
{
    public enum MainEntityType
    {
        None,
        Person,
        Organization,
        Note,
        Employee
    }

    public enum TicketDueState
    {
        Normal,
        NearDueDate,
        OverDueDate
    }

    public enum TicketFilterCriteriaType
    {
        None,
        Employee,
        Department,
        Mailbox,
        Contains
    }
}
