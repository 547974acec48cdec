using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// Dto class for attachment headers.
    /// </summary>
    [Schema(ClassType.Dto)]
    [Serializable]
    public class AttachmentDto : BaseDto
    {
        /// <summary>
        /// Gets or sets the binary content of the attachment.
        /// </summary>
        public byte[] Content;

        /// <summary>
        /// Gets or sets a flag indexing if the content is durably stored in the server database.
        /// </summary>
        public bool OnServer;

        /// <summary>
        /// Gets or sets the set of headers for the attachment.
        /// </summary>
        /// <value>
        /// The set of headers for the attachment.
        /// </value>
        public AttachmentHeaderDto Header;

        /// <summary>
        /// Gets or sets a flag indicating if it is an attachment.
        /// </summary>
        /// <value>
        /// The flag indicating if it is an attachment.
        /// </value>
        public bool IsAttachment;

        /// <summary>
        /// Gets or sets the name of the file.
        /// </summary>
        /// <value>
        /// The name of the file.
        /// </value>
        public string FileName;

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name;
    }
}
