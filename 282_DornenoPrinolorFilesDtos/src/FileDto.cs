/*
 * Serializable data object describing a stored file: title, name, creator, creation time, path and
 * attachment details, plus an enum of attachment kinds.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.Files.Dtos
{
    [Serializable]

    [Schema(ClassType.Otl)]
    public class FileDto : BaseDto
    {
        public string Title;
        public string Description;
        public string Name;
        public string CreatedById;
        public string CreatedBy;
        public DateTime CreatedOn;
        public string Path;
        public string Type;
        public string TicketId;
        public AttachmentType AttachmentType;
        public bool IsAttachmentExist;
        public string ManageLocalGroupPrivilege;
        public bool IsInternal;


        /// <summary>
        /// Json.NET writes this as the enum member name rather than a number; it defaults to
        /// EntityFqdn.File.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public EntityFqdn RelatedEntityFqdn = EntityFqdn.File;
    }

    public enum AttachmentType
    {
        UPLOAD,
        LINK,
        BOTH,
        NotDefined,
        FromDisk,
        /// <summary>
        /// Upload and Link are aliases holding the same values as UPLOAD and LINK.
        /// </summary>
        Upload = UPLOAD,
        Link = LINK
    }
}
