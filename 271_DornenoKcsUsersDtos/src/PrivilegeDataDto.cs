/*
 * Serializable container that splits privilege items into general items and per-entity groups;
 * UserDto, UserGroupDto and PrivilegeSetDto each embed one, created empty.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System.Collections.Generic;

namespace Dorneno.Kcs.Users.Dtos
{
    [System.Serializable()]
    [Schema(ClassType.Data)]
    public class PrivilegeDataDto : BaseDto
    {
        #region Variables
        public List<PrivilegeSetItemDto> GeneralPrivileges=new List<PrivilegeSetItemDto>();
        public List<EntityPrivilegeDto> EntityPrivileges=new List<EntityPrivilegeDto>();
        #endregion
    }
}
