/*
 * Reply carrying a BaseDto list, a ResponseEntityType serialised to JSON by name, and a
 * source-equals-target flag. Unlike SearchRelatedResponse, it has no sub-entity type.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Core.Messages
{
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class SearchRelatedCallbackAttemptResponse : Message
    {
        public List<BaseDto> DtoList { get; set; }
        [JsonConverter(typeof(StringEnumConverter))]
        public EntityFqdn ResponseEntityType { get; set; }
        public Boolean IsSourceEqualToTarget { get; set; }
    }
}
