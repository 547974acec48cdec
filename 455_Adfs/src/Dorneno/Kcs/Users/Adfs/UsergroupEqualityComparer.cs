/*
 * Treats two UserGroupDto values as equal when their Ids are equal and hashes by Id so that
 * equality and hashing agree; a null argument throws.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Users.Dtos;

namespace Dorneno.Kcs.Users.Adfs
{
    public class UsergroupEqualityComparer : IEqualityComparer<UserGroupDto>
    {
        public bool Equals(UserGroupDto x, UserGroupDto y)
        {
            return x.Id == y.Id;
        }

        public int GetHashCode(UserGroupDto obj)
        {
            return obj.Id.GetHashCode();
        }
    }
}
