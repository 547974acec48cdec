/*
 * Plain record linking a user id to a user group id, with its own Id and a separate
 * NativeUserGroupId; each property stores its value as given.
 */
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Users.Entities
{
    [Schema(ClassType.Table)]
    public class NativeUserGroupRelationship
    {
        /// <summary>
        /// All four ids are strings with no format check, and an unset id stays null.
        /// </summary>
        private string id;
        private string nativeUserGroupId;
        private string userId;
        private string userGroupId;

        public virtual string Id
        {
            get { return id; }
            set { id = value; }
        }

        public virtual string NativeUserGroupId
        {
            get { return nativeUserGroupId; }
            set { nativeUserGroupId = value; }
        }

        public virtual string UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        public virtual string UserGroupId
        {
            get { return userGroupId; }
            set { userGroupId = value; }
        }
    }
}
