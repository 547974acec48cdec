/*
 * Holds one entry's fields, a ChannelDto reference and lists of enclosures and description
 * documents, on top of BaseDto.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.News.Dtos
{
    [Serializable]
    [Schema(ClassType.STRUCT)]
    public class ItemDto : BaseDto
    {
        public ChannelDto Channel;
        public string Title;
        public string Link;
        public string Description;
        public string Author;
        public string Category;
        public string Guid;
        public DateTime PublishDate;
        public string Comments;
        public int DisplayOrder;
        public bool HasDetailView;
        /// <summary>
        /// Both lists start empty, not null, so code can add to them without a null check.
        /// </summary>
        public List<EnclosureDto> Enclosures = new List<EnclosureDto>();
        public List<DescriptionDocumentDto> Descriptions = new List<DescriptionDocumentDto>();
        /// <summary>
        /// Json.NET writes this enum by name rather than number; it defaults to KcsNewsContext.
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public EntityFqdn RelatedEntityFqdn = EntityFqdn.KcsNewsContext;
    }
}
