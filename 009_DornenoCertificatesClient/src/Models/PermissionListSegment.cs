/*
 * One page of permissions plus the next page's link.
 */
namespace Dorneno.Certificates.Client.Models
{
    public class PermissionListSegment : ListSegment<Permission>
    {
    }
}
