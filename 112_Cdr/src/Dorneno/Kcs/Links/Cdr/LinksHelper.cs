using Dorneno.Kcs.Links.Entities;
using Dorneno.Kcs.Users.Authorization;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Kcs.Links.Cdr
{
    /// <summary>
    /// Narrows links to those the user may see: links without local group privileges, the user's
    /// own links, and links shared with one of the user's local groups, as the themes store does.
    /// </summary>
    internal static class LinksHelper
    {
        internal static List<Link> FilterByLocalGroupPrivileges(List<Link> links, string userId)
        {
            return links.Where(link => string.IsNullOrEmpty(link.ManageLocalGroupPrivilege) || link.CreatedById == userId
                || AuthorizationManager.HasAnyBlockAccessRights(link.ManageLocalGroupPrivilege, userId, link.CreatedById)).ToList();
        }
    }
}
