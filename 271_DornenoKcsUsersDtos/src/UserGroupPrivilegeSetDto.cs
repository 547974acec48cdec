/*
 * Serializable link that assigns a privilege set to a user group and carries both the set object
 * and its id.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Users.Dtos
{
    [System.Serializable()]
    [Schema(ClassType.Data)]
    public class UserGroupPrivilegeSetDto : BaseDto
    {
        #region Variables
        public string UserGroupId;
        public PrivilegeSetDto PrivilegeSet;
        public string PrivilegeSetId;
        #endregion

    }
}
