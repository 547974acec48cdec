/*
 * Two plain holders of local-group privileges: one ties a user to several group ids, the other
 * holds a single group's entry.
 */
using Dorneno.Kcs.Core;
using System.Collections.Generic;

namespace Dorneno.Kcs.Core.Dtos
{
    public class LocalGroupPrivilege
    {
        public string UserId { get; set; }

        /// <summary>
        /// No list is created here, so this stays null until assigned.
        /// </summary>
        public List<string> LocalGroupIds { get; set; }

        public string AccessLevel { get; set; }

        public string ObjectSource { get; set; }
    }

    public class LocalGroupPrivilegeDetail
    {
        public string LocalGroupId { get; set; }

        public string AccessLevel { get; set; }

        public string ObjectSource { get; set; }
    }
}
