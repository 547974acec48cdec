/*
 * Reply carrying a BaseDto list and its entity type, which is written to JSON as the enum name. It
 * also carries a sub-entity type string and a source-equals-target flag.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;

namespace Dorneno.Kcs.Core.Messages {
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class SearchRelatedResponse:Message
    {
        public List<BaseDto> DtoList { get; set; }
        [JsonConverter(typeof(StringEnumConverter))]
        public EntityFqdn ResponseEntityType { get; set; }
        public string ResponseSubEntityType { get; set; }
        public bool IsSourceEqualToTarget { get; set; }
    }
}
