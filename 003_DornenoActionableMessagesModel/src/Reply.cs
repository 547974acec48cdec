/*
 * Records one reply to an actionable message and holds that message's ActionableMessageId, its
 * InstanceId and its HandleActionId. It also stores the handling state, text fields capped at 512
 * or 2048 characters, and the received and processed times. ReplyPropertyItems and Language are
 * NotMapped, so they are not persisted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dorneno.ActionableMessages.Model
{
    public class Reply
    {
        [Key]
        public Guid Id { get; set; }

        public DateTime ReceivedOn { get; set; }

        /// <summary>
        /// HandleState starts at 1, so an unset HandledState stores 0, which names no state.
        /// </summary>
        public HandleState HandledState { get; set; }

        [MaxLength(2048)]
        public string Remarks { get; set; }

        [MaxLength(512)]
        public string Reason { get; set; }

        [MaxLength(512)]
        public string Answer { get; set; }

        [MaxLength(512)]
        public string HandlerUserName { get; set; }

        public Guid HandleActionId { get; set; }

        public DateTime ProcessedDateTime { get; set; }

        public MessageType MessageType { get; set; }

        public Guid ActionableMessageId { get; set; }

        public Guid InstanceId { get; set; }

        [NotMapped]
        public List<ReplyPropertyItem> ReplyPropertyItems { get; set; }

        [NotMapped]
        public Language Language { get; set; }
    }
}
