namespace Dorneno.Kcs.Tickets.Dtos
{
    /// <summary>
    /// A ticket filter of the TICKETFILTERCONFIGURATION setting (JSON): its title, whether it is
    /// offered, and the handlers it is offered to ("id|0" a user, "id|1" a user group, ';' between;
    /// empty: everybody).
    /// </summary>
    public class TicketFilterDto
    {
        public string Title { get; set; }

        public bool Enabled { get; set; }

        public string Handlers { get; set; }
    }
}
