using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dorneno.Prinolor.Core.Global;
using Dorneno.Prinolor.Core.Dtos;

namespace Dorneno.Prinolor.Files.Dtos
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
        /// StringEnumConverter writes this enum by member name rather than number, so renaming a
        /// member changes the JSON. Each new instance defaults to the file entity.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public EntityFqdn RelatedEntityFqdn = EntityFqdn.ALFINEntities_Alfin_File;
    }

    /// <summary>
    /// Without a converter attribute these serialize as numbers, so reordering members changes
    /// their meaning.
    /// </summary>
    public enum AttachmentType
    {
        UPLOAD,
        LINK,
        BOTH
    }
}
