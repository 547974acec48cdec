/*
 * Links one entity, given by RelatedEntityId and EntityType, to a task through TaskId and to a
 * history entry through TaskHistoryId, with a title.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Tasks.Dtos
{
    [Serializable]
    [Schema(ClassType.Entity)]
    public class RelatedEntityDto : BaseDto
    {
        public string RelatedEntityId { get; set; } = null!;
        /// <summary>
        /// This member has no StringEnumConverter, so JSON carries it as a number.
        /// </summary>
        public EntityFqdn EntityType { get; set; }
        public string TaskId { get; set; } = null!;
        public string TaskHistoryId { get; set; } = null!;
        public string EntityTitle { get; set; } = null!;
    }
}
