using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// This is the PrivilegeResult class.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class PrivilegeResultDto : BaseDto
    {
        /// <summary>
        /// The operation.
        /// </summary>
        public OperationType Operation;

        /// <summary>
        /// The EntityFqdn.
        /// </summary>
        public EntityFqdn Entity;

        /// <summary>
        /// The EntityFqdn.
        /// </summary>
        public EntityFqdn EntityFqdn = EntityFqdn.PrivilegeResult;
    }
}
