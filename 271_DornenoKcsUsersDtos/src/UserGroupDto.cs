/*
 * Serializable user group with its privilege sets, direct privileges, set assignments, combined
 * privilege data and member user names.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Users.Dtos
{
    [System.Serializable()]
    [Schema(ClassType.Data)]
    public class UserGroupDto : BaseDto
    {
        #region Variables
        public string Name;
        public string Description;
        public bool IsNative;
        /// <summary>
        /// Left null, unlike the other collections here, which start empty.
        /// </summary>
        public List<PrivilegeSetDto> PrivilegeSetList;
        public List<UserGroupPrivilegeDto> UserGroupPrivilegeList=new List<UserGroupPrivilegeDto>();
        public List<UserGroupPrivilegeSetDto> UserGroupPrivilegeSetList=new List<UserGroupPrivilegeSetDto>();
        public PrivilegeDataDto PrivilegeData=new PrivilegeDataDto();
        /// <summary>
        /// Members are held as plain name strings, not as UserDto objects.
        /// </summary>
        public List<string> UsernameList=new List<string>();
        #endregion
    }
}
