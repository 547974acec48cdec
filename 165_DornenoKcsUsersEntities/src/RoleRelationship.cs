using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Users.Entities
{
    /// <summary>
    /// Table row linking a role to either a user or a user group through string ids.
    /// </summary>
    [Schema(ClassType.Table)]
    public class RoleRelationship
    {
        /// <summary>
        /// This class has no conversion methods, so it is only handled as a stored row.
        /// </summary>
        private string id;
        private string roleId;
        private string userId;
        private string userGroupId;

        /// <summary>
        /// Id of the role relationship record.
        /// </summary>
        public virtual string Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Id of role.
        /// </summary>
        public virtual string RoleId
        {
            get { return roleId; }
            set { roleId = value; }
        }

        /// <summary>
        /// Id of user.
        /// </summary>
        public virtual string UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        /// <summary>
        /// Id of user group.
        /// </summary>
        public virtual string UserGroupId
        {
            get { return userGroupId; }
            set { userGroupId = value; }
        }

    }
}
