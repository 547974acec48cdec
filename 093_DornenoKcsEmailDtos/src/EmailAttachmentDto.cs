/*
 * Holds one email attachment or inline part for transfer: its raw bytes, a server-storage flag,
 * names and MIME header details.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Email.Dtos {
    [Serializable]
    [Schema(ClassType.DTO)]
    public class EmailAttachmentDto : BaseDto
    {
        public byte[] Content;

        public bool OnServer;

        /// <summary>
        /// The empty constructor does not create this object, so it stays null until assigned.
        /// </summary>
        public EmailAttachmentHeaderDto Header;

        public bool IsAttachment;

        public string FileName;

        public string Name;

        public EmailAttachmentDto()
        {
        }
    }
}
