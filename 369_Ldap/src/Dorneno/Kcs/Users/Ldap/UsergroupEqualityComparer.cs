using System.Collections.Generic;
using Dorneno.Kcs.Users.Dtos;

namespace Dorneno.Kcs.Users.Ldap
{
    /// <summary>
    /// Two user groups are the same group when their Ids are equal.
    /// </summary>
    public class UsergroupEqualityComparer : IEqualityComparer<UserGroupDto>
    {
        public bool Equals(UserGroupDto x, UserGroupDto y)
        {
            return x.Id == y.Id;
        }

        public int GetHashCode(UserGroupDto obj)
        {
            return obj.Id == null ? 0 : obj.Id.GetHashCode();
        }
    }
}
