/*
 * Response message holding six StatisticDto values, paired as "me" and "department" views of
 * opened, handled and created tickets. It derives from Message rather than ActionResponse, and
 * each value stays null until set.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tickets.Messages
{
    [Serializable]
    public class FetchStatisticResponse : Message
    {
        public FetchStatisticResponse() : base()
        {
        }

        public StatisticDto OpenedTicketOnMyName { get; set; }
        public StatisticDto OpenedTicketOnMyDepartment { get; set; }
        public StatisticDto HandledTicketByMe { get; set; }
        public StatisticDto HandledTicketByDepartment { get; set; }
        public StatisticDto CreatedTicketByMe { get; set; }
        public StatisticDto CreatedTicketByDepartment { get; set; }
    }
}
