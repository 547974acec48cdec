/*
 * Carries an attachment's MIME header values as plain strings, nested in an attachment DTO's
 * Header field.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Email.Dtos {
    [Serializable]
    [Schema(ClassType.DTO)]
    public class EmailAttachmentHeaderDto : BaseDto
    {
        public string FileName;

        public string CharSet;

        public string ContentDisposition;

        public string ContentEncoding;

        public string ContentType;

        /// <summary>
        /// The parameterless constructor leaves every string field null.
        /// </summary>
        public EmailAttachmentHeaderDto()
        {
        }
    }
}
