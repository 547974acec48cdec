/*
 * Serializable single privilege entry in a set, with an optional entity, allow flag, validity
 * window and a scope saying whether it is user-specific or inherited from a group.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Users.Dtos
{
    public enum PrivilegeScope
    {
        UserSpecific,			// Private
        UserGroupSpecific		// Inherited from group
    }

    [System.Serializable()]
    [Schema(ClassType.Data)]
    public class PrivilegeSetItemDto : BaseDto
    {
        #region Variables
        public PrivilegeDto Privilege;
        public string PrivilegeSetId;
        public EntityDto Entity;
        /// <summary>
        /// Nullable, so null is a third value besides true and false, unlike the plain bool Allow
        /// in UserPrivilegeDto.
        /// </summary>
        public bool? Allow;
        public DateTime? ValidFrom;
        public DateTime? ValidTo;
        public bool isOverrideToGeneral;
        public PrivilegeScope PrivilegeScope;
        public bool isFromPrivilegeSet;
        public string PrivilegeId;
        public string EntityId;
        public string AllowedData;
        #endregion
    }
}
