/*
 * Email counts for one mailbox at the moment given in OnDateTime; every count is an int that stays
 * 0 until set.
 */
using System;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Reports.Dtos
{
    [Serializable, SchemaAttribute(ClassType.Detailed)]
    public class EmailCountDto : BaseDto
    {
        public string Mailbox { get; set; }

        public int TotalCount { get; set; }

        public int InboxCount { get; set; }

        public int ArchiveCount { get; set; }

        public int SentEmailCount { get; set; }

        public int DeleteCount { get; set; }

        public int CallbackCount { get; set; }

        public int ParkCount { get; set; }

        public int TotalParkCount { get; set; }

        public int ReceivedInboxCount { get; set; }
        
        /// <summary>
        /// OldestEmail is nullable and can stay null, while OnDateTime is not nullable and defaults
        /// to DateTime.MinValue.
        /// </summary>
        public DateTime? OldestEmail { get; set; }
        
        public DateTime OnDateTime { get; set; }
    }
}
