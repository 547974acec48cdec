using Dorneno.Kcs.Core;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// This is the EntityRelation class.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class EntityRelationDto
    {
        /// <summary>
        /// Entity ID.
        /// </summary>
        public string EntityId;

        /// <summary>
        /// Entity type.
        /// </summary>
        public EntityFqdn EntityType;

        /// <summary>
        /// Time and Date info.
        /// </summary>
        public string Description;

        /// <summary>
        /// Additionl INfo.
        /// </summary>
        public string AdditionInfo;

        /// <summary>
        /// Id of the application that generatated this entity.
        /// </summary>
        public string EntitySource;
    }
}
