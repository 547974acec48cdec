/*
 * Returns related items as a list of BaseDto, together with the entity type they belong to and a
 * flag that compares source and target.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Dorneno.Kcs.Persons.Messages
{
    [Schema(ClassType.Message)]
    public class SearchRelatedRepresentativeResponse : Message
    {
        public List<BaseDto> DtoList
        {
            get;
            set;
        }
        /// <summary>
        /// Newtonsoft.Json writes this enum as its member name rather than its number, and reads
        /// names back the same way.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public EntityFqdn ResponseEntityType { get; set; }

        public bool IsSourceEqualToTarget { get; set; }
        public SearchRelatedRepresentativeResponse()
        {
        }
    }
}
