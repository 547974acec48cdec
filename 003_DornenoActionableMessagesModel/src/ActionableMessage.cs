/*
 * Describes one actionable message sent to a recipient. Only Id, Type, RecipientEmailAddress and
 * DateSent are mapped to storage. Every other property is marked NotMapped, so the subject, body,
 * instance details, labels, inputs and reply items exist only in memory and are gone when the
 * entity is reloaded. The list properties are not initialised, so they stay null until assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dorneno.ActionableMessages.Model
{
    public class ActionableMessage
    {
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Type is a non-nullable enum, so an unset value is 0, which matches no MessageType
        /// member.
        /// </summary>
        [Required]
        public MessageType Type { get; set; }

        [Required]
        [MaxLength(250)]
        public string RecipientEmailAddress { get; set; }

        /// <summary>
        /// DateSent is non-nullable; if never set it holds DateTime.MinValue.
        /// </summary>
        public DateTime DateSent { get; set; }

        [NotMapped]
        public string MailSubject { get; set; }

        [NotMapped]
        public string GreetingsMessage { get; set; }

        [NotMapped]
        public string Signature { get; set; }

        [NotMapped]
        public string HtmlBody { get; set; }

        [NotMapped]
        public Guid InstanceId { get; set; }

        [NotMapped]
        public string InstanceName { get; set; }

        [NotMapped]
        public string InstanceIpAddress { get; set; }

        [NotMapped]
        public Application Application { get; set; }

        [NotMapped]
        public Language Language { get; set; }

        [NotMapped]
        public string HandlerUserName { get; set; }

        [NotMapped]
        public string OriginatorId { get; set; }

        [NotMapped]
        public Guid HandleActionId { get; set; }

        [NotMapped]
        public bool ActionableMessagesTestEnvironmentEnabled { get; set; }

        [NotMapped]
        public List<LabelValue> LabelValues { get; set; }

        [NotMapped]
        public string ItemDeepLinkURL { get; set; }

        [NotMapped]
        public List<LabelValue> FileLabelValues { get; set; }

        [NotMapped]
        public bool CommentIsMandatory { get; set; }

        [NotMapped]
        public string CustomCardJSON { get; set; }

        [NotMapped]
        public List<DropdownInput> DropdownInputs { get; set; }

        [NotMapped]
        public List<ReplyPropertyItem> ReplyPropertyItems { get; set; }
    }
}
