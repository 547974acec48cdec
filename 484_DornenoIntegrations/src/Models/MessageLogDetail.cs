using System.ComponentModel.DataAnnotations;

namespace Dorneno.Integrations.Models
{
    public class MessageLogDetail
    {
        /// <summary>
        /// The key is the owning MessageLog's Id, so there is at most one detail row per message
        /// log.
        /// </summary>
        [Key]
        public int MessageLogId { get; set; }

        public string StUFMessageType { get; set; }

        public string SenderApplication { get; set; }

        public string SenderOrganization { get; set; }

        public string ReceiverApplication { get; set; }

        public string ReceiverOrganization { get; set; }

        public string UniqueId1 { get; set; }

        public string UniqueId2 { get; set; }

        /// <summary>
        /// The message log this detail belongs to (its key is that log's Id).
        /// </summary>
        public virtual MessageLog MessageLog { get; set; }
    }
}
