/*
 * A row of the message log: Id is the key, SessionId is what the log service searches by, Status
 * holds a MessageStatus as its int value, and the timestamp fields are stored as text.
 */
using System.ComponentModel.DataAnnotations;

namespace Dorneno.Integrations.Models
{
    public class MessageLog
    {
        [Key]
        public int Id { get; set; }
        public string SessionId { get; set; }
        public string ModuleId { get; set; }
        public string TimeStamp { get; set; }
        public string InstanceId { get; set; }
        public int? Status { get; set; }
        public string ResponseTimeStamp { get; set; }
        public string Operation { get; set; }
        public string RequestPath { get; set; }
        public string ResponsePath { get; set; }

        /// <summary>
        /// The message's detail row, when it has one.
        /// </summary>
        public virtual MessageLogDetail Detail { get; set; }
    }
}
