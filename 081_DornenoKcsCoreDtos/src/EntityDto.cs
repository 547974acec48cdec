using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// Dto class for entity and property structure. Contains the basic fields of an entity.
    /// </summary>
    [Schema(ClassType.Dto)]
    [Serializable]
    public class EntityDto 
    {
        public string EntityId;
        public string FullyQualifiedName;
        /// <summary>
        /// Refers to the parent through its qualified name rather than its EntityId.
        /// </summary>
        public string ParentEntityFqdn;
        public bool IsPrimaryEntity;
    }
}
