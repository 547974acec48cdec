/*
 * Serializable grant of one privilege to a user group, with an allow flag, optional validity
 * window, optional entity and allowed data.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Users.Dtos
{
    [System.Serializable()]
    [Schema(ClassType.Data)]
    public class UserGroupPrivilegeDto : BaseDto
    {
        #region Variables
        /// <summary>
        /// Both the object and PrivilegeId are carried, and nothing here links them.
        /// </summary>
        public PrivilegeDto Privilege;
        public bool Allow;
        public DateTime? ValidFrom;
        public DateTime? ValidTo;
        public EntityDto Entity;
        public string UserGroupId;
        public string PrivilegeId;
        public string EntityId;
        public string AllowedData;
        #endregion
    }
}
