/*
 * Serializable Message holding ten StatisticDto slots. Each slot is named for a handled item
 * (contact, email, social media, task) and a scope (me, all, role, department). The constructor
 * sets none of them, so unset slots stay null.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.ContactHistory.Dtos;
using System;

namespace Dorneno.Kcs.ContactHistory.Messages
{
    [Serializable]
    public class FetchStatisticResponse : Message
    {
        public FetchStatisticResponse()
        {
        }

        public StatisticDto HandledContactByMe { get; set; }

        public StatisticDto HandledContactByAll { get; set; }

        public StatisticDto HandledContactByRole { get; set; }

        public StatisticDto HandledContactByDepartment { get; set; }

        /// <summary>
        /// Email has only a per-user slot, while contacts and tasks also have role and department
        /// slots.
        /// </summary>
        public StatisticDto HandledEmailByMe { get; set; }

        public StatisticDto HandledSocialMediaByMe { get; set; }

        public StatisticDto HandledSocialMediaByDepartment { get; set; }

        public StatisticDto HandledTaskByMe { get; set; }

        public StatisticDto HandledTaskByRole { get; set; }

        public StatisticDto HandledTaskByDepartment { get; set; }
    }
}
