using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Cases.Dtos
{
    /// <summary>
    /// A role describes the role something or someone has.
    /// 
    /// </summary>
    [Schema(ClassType.Dto)]
    [Serializable]
    public class RoleDto : BaseDto
    {
        /// <summary>
        /// The description of the role.
        /// </summary>
        public string Description;

        /// <summary>
        /// The generic description of the role.
        /// </summary>
        public string DescriptionGeneric;

        /// <summary>
        /// An explanation of the role.
        /// </summary>
        public string Explanation;
    }
}
