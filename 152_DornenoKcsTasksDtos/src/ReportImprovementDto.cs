/*
 * Marks a task as a report improvement by declaring its own RelatedEntityFqdn field, which JSON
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
    public class ReportImprovementDto : TaskDto
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public EntityFqdn RelatedEntityFqdn = EntityFqdn.ReportImprovement;
    }
}
