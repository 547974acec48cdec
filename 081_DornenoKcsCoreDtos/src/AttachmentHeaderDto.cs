using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Dtos
{


    /// <summary>
    /// Dto class for attachment headers.
    /// </summary>
    [Schema(ClassType.Dto)]
    [Serializable]
    public class AttachmentHeaderDto : BaseDto
    {
        /// <summary>
        /// Gets or sets the filename of the attached file.
        /// </summary>
        public string FileName;

        /// <summary>
        /// Gets or sets the character set of the attached file.
        /// </summary>
        public string CharSet;

        /// <summary>
        /// Gets or sets the content disposition of the attached file.
        /// </summary>
        public string ContentDisposition;

        /// <summary>
        /// Gets or sets the content encoding of the attached file.
        /// </summary>
        public string ContentEncoding;

        /// <summary>
        /// Gets or sets the content type of the attached file.
        /// </summary>
        public string ContentType;
    }

}
