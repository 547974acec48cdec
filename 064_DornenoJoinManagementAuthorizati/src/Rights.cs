/*
 * Property bag for the rights of one user or group on one entity, with the individual items kept
 * in Values.
 */
using System.Collections.Generic;

namespace Dorneno.Join.Management.Authorization.Model
{
    public class Rights
    {
        public string EntityId { get; set; }
        public string UserOrGroupId { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Typed as an interface, so any ICollection implementation can be assigned, and with no
        /// initializer it starts out null.
        /// </summary>
        public ICollection<RightsItems> Values { get; set; }
        public bool Inherited { get; set; }
        public bool ReadOnly { get; set; }
    }
}
