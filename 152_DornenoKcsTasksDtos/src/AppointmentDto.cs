using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace Dorneno.Kcs.Tasks.Dtos
{
    /// <summary>
    /// Entity DTO for an appointment task, carrying the TaskDto fields under its own entity name.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Entity)]
    public class AppointmentDto : TaskDto
    {
        /// <summary>
        /// This field hides TaskDto.RelatedEntityFqdn, so code holding a TaskDto reference reads
        /// Task instead.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public EntityFqdn RelatedEntityFqdn = EntityFqdn.Appointment;
    }
}
