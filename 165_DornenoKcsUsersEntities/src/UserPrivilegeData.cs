using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Users.Entities
{
    /// <summary>
    /// Stores a user's combined privilege data as one string, used for fast checks.
    /// </summary>
    [Schema(ClassType.Table)]
    public class UserPrivilegeData : BaseEntity
    {
        /// <summary>
        /// A collection of all the combined <see cref="PrivilegeData"/>. 
        /// Used to quickly determine if a user has a certain privilege.
        /// </summary>
        public virtual string PrivilegeData { get; set; }

    }
}
