using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// This is the EntityLink class.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class EntityLinkDto : BaseDto
    {
        /// <summary>
        /// The source entity link detail info.
        /// </summary>
        public EntityLinkDetailDto SourceObject;

        /// <summary>
        /// The target entity link detail info.
        /// </summary>
        public EntityLinkDetailDto TargetObject;

        /// <summary>
        /// The Id of the user who created this link.
        /// </summary>
        public string CreatedById;
    }
}
