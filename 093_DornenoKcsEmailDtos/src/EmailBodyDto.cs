/*
 * Holds an email body as HTML or plain text, with its text encoding and lists of email addresses
 * and phone numbers tied to it.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;
using System.Text;

namespace Dorneno.Kcs.Email.Dtos {
    [Serializable]
    [Schema(ClassType.DTO)]
    public class EmailBodyDto : BaseDto
    {
        public Encoding BodyEncoding;

        public bool IsBodyHtml;

        public string Body;

        public string PlainTextBody;

        public string DownloadTicketId;

        /// <summary>
        /// Neither list is created by the constructor, so callers must allocate them before adding
        /// items.
        /// </summary>
        public List<string> AssociatedEmails;

        public List<string> AssociatedPhoneNumbers;

        public EmailBodyDto()
        {
        }
    }
}
