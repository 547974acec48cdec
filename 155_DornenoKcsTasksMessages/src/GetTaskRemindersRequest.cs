/*
 * Asks for task reminder runs in a date range whose two bounds are nullable.
 */
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Tasks.Messages
{
    [System.Serializable]
    public partial class GetTaskRemindersRequest : Message
    {
        public DateTime? FromReminderDate { get; set; }
        public DateTime? ToReminderDate { get; set; }

        public GetTaskRemindersRequest()
        {
        }

        /// <summary>
        /// Takes non-nullable dates, so this constructor always sets both bounds; only the
        /// parameterless one leaves them null.
        /// </summary>
        public GetTaskRemindersRequest(DateTime fromReminderDate, DateTime toReminderDate)
        {
            FromReminderDate = fromReminderDate;
            ToReminderDate = toReminderDate;
        }
    }
}
