using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Notes.Dtos
{
    /// <summary>
    /// Data transfer object for note related entity objects.
    /// </summary>
    [Serializable, Schema(ClassType.Dto)]
    public class NoteRelatedEntityDto : BaseDto
    {
        /// <summary>
        /// This holds the identifier of the related record, alongside its content type and data.
        /// </summary>
        public string RelatedEntityId;
        public string ContentType;
        public string NoteEntityId;
        public string ObjectData;
        public BaseDto ObjectItem;
    }
}
