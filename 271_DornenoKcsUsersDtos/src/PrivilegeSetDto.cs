/*
 * Serializable named privilege set that links its items to the users and user groups it is
 * assigned to.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Users.Dtos
{
    [System.Serializable()]
    [Schema(ClassType.Data)]
    public class PrivilegeSetDto : BaseDto
    {
        #region Variables
        public string Name;
        /// <summary>
        /// Not initialised, unlike UserGroupIdList, so it stays null until assigned.
        /// </summary>
        public List<PrivilegeSetItemDto> PrivilegeSetItemDtoList;
        public List<string> UserIdDtoList;
        public List<string> UserGroupIdList=new List<string>();
        public PrivilegeDataDto PrivilegeData=new PrivilegeDataDto();
        #endregion
    }
}
