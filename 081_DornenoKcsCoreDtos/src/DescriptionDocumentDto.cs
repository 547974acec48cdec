using Dorneno.Kcs.Core;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// This is the Description Document class.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class DescriptionDocumentDto : BaseDto
    {
        /// <summary>
        /// Title.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Title;

        /// <summary>
        /// Download ticket Id.
        /// </summary>
        public string DownloadTicketId;

        /// <summary>
        /// The entity Id.
        /// </summary>
        public string EntityId;

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Description;

        /// <summary>
        /// A value indicating whether this description document is internal.
        /// </summary>
        public bool IsInternal;

        /// <summary>
        /// Gets or sets the display order.
        /// </summary>
        public int DisplayOrder;

        /// <summary>
        /// List of description items that belong to this document.
        /// </summary>
        public List<DescriptionItemDto> DescriptionItems;
    }
}
