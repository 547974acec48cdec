/*
 * Serializable data object that groups privilege set items under one entity named by EntityFqdn;
 * PrivilegeDataDto keeps a list of these.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System.Collections.Generic;

namespace Dorneno.Kcs.Users.Dtos
{
    [System.Serializable()]
    [Schema(ClassType.Data)]
    public class EntityPrivilegeDto : BaseDto
    {
        #region Variables
        public string EntityFqdn;
        public List<PrivilegeSetItemDto> privilegeItems=new List<PrivilegeSetItemDto>();
        #endregion
    }
}
