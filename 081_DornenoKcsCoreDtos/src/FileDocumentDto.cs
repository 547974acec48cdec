using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// This is the FileDocument class.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class FileDocumentDto : BaseDto
    {
        /// <summary>
        /// The content.
        /// </summary>
        public byte[] Content;

        /// <summary>
        /// The content type.
        /// </summary>
        public string ContentType;

        /// <summary>
        /// The extension.
        /// </summary>
        public string Extension;

        /// <summary>
        /// The filename.
        /// </summary>
        public string FileName;

        /// <summary>
        /// The description.
        /// </summary>
        public string Description;

        /// <summary>
        /// The creation date.
        /// </summary>
        public DateTime CreationDate;

        /// <summary>
        /// Get or sets the parent id.
        /// </summary>
        public string ParentId;

        /// <summary>
        /// Originating path of the file as known by the Import application.
        /// </summary>
        public string Path;

        /// <summary>
        /// Template key of the file, optional.
        /// </summary>
        public string TemplateKey;

        /// <summary>
        /// Id of the user who created the file document.
        /// </summary>
        public string CreatedById;

        /// <summary>
        /// Gets or sets related entity FQDN
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public EntityFqdn RelatedEntityFqdn = EntityFqdn.FileDocument;

        /// <summary>
        /// Aditional to define wether attachment actual uploaded or not
        /// </summary>
        public bool IsExist = true;
    }
}
