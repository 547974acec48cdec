/*
 * Marks a task as an information request by declaring its own RelatedEntityFqdn field, which JSON
 * writes as the enum name.
 */
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using System;

namespace Dorneno.Kcs.Tasks.Dtos
{
    [Serializable]
    [Schema(ClassType.Entity)]
    public class InformationRequestDto : TaskDto
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public EntityFqdn RelatedEntityFqdn = EntityFqdn.InformationRequest;
    }
}
