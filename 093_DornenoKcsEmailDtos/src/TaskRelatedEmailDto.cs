/*
 * Ties an email, by its unique id and an updated id, to a reference number, address, body text and
 * attachments.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Email.Dtos {
    [Serializable]
    [Schema(ClassType.DTO)]
    public class TaskRelatedEmailDto : BaseDto
    {
        public string EmailUniqueId;

        public string UpdatedEmailUniqueId;

        public string ReferenceNumber;

        public string EmailAddress;

        public string EmailBodyContent;

        /// <summary>
        /// Uses the core AttachmentDto, not EmailAttachmentDto.
        /// </summary>
        public List<AttachmentDto> AttachmentList;
    }
}
