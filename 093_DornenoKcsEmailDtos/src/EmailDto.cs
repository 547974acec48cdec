/*
 * Assembles a whole email: header, body, attachments, flags and linked entities, plus mailbox,
 * size and archive settings. Only Header is created up front, so callers can set header fields at
 * once but must allocate Body and every list.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Email.Dtos {
    [Serializable]
    [Schema(ClassType.DTO)]
    public class EmailDto : BaseDto
    {
        public List<EmailAttachmentDto> AttachmentList;

        public EmailBodyDto Body;

        public List<string> Flags;

        public string Inline;

        public int MaxSize;

        public bool HeaderOnly;

        public EmailHeaderDto Header = new EmailHeaderDto();

        public EmailType EmailType;

        public bool IsArchivable;

        public string Mailbox;

        public int EmailImportance;

        public List<LinkEmailDto> LinkedEntityList;

        /// <summary>
        /// Json.NET writes this enum by name, not number; the Email default differs from the
        /// header's EmailHeader default.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public EntityFqdn RelatedEntityFqdn = EntityFqdn.Email;

        /// <summary>
        /// Starts empty rather than null.
        /// </summary>
        public string ExtendedId = string.Empty;

        public string Memo;
    }
}
