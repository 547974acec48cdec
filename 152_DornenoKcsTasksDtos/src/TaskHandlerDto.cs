/*
 * Ties one handler, given by HandlerId and HandlerType, to a task history entry through
 * TaskHistoryId, with the handler as a BaseDto object and a DepartmentId.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace Dorneno.Kcs.Tasks.Dtos
{
    [Serializable]
    [Schema(ClassType.Entity)]
    public class TaskHandlerDto : BaseDto
    {
        public string HandlerId { get; set; } = null!;
        public BaseDto HandlerObject { get; set; } = null!;
        /// <summary>
        /// JSON writes the name, for example "Department" rather than 2.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public TaskHandlerType HandlerType { get; set; }
        public string TaskHistoryId { get; set; } = null!;
        public string DepartmentId { get; set; } = null!;
    }
}
