/*
 * Plain link between a user id and a user group id, with an IsNative flag, for membership records.
 */
using System;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Users.Entities
{
    public class UserUserGroupRelationship
    {
        private string userId;
        private string userGroupId;
        /// <summary>
        /// The flag defaults to false when never set.
        /// </summary>
        private bool isNative;

        /// <summary>
        /// The foreign key of the user
        /// </summary>
        public virtual string UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        /// <summary>
        /// The foreign key of the user group
        /// </summary>
        public virtual string UserGroupId
        {
            get { return userGroupId; }
            set { userGroupId = value; }
        }

        public virtual bool IsNative
        {
            get { return isNative; }
            set { isNative = value; }
        }

        #region Methods

        /// <summary>
        /// Both overrides defer to object, so equality is reference identity: two instances with
        /// the same UserId, UserGroupId and IsNative are not equal and may hash differently.
        /// </summary>
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion Methods
    }
}
