using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace Dorneno.Kcs.Tasks.Dtos
{
    /// <summary>
    /// Entity DTO for a callback note task, carrying the TaskDto fields under its own name.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Entity)]
    public class CallbackNoteDto : TaskDto
    {
        /// <summary>
        /// This field hides TaskDto.RelatedEntityFqdn, so a TaskDto reference reads Task
        /// instead.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public EntityFqdn RelatedEntityFqdn = EntityFqdn.CallbackNote;
    }
}
