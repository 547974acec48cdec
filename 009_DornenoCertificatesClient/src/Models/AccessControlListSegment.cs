/*
 * One page of access control entries plus the next page's link.
 */
namespace Dorneno.Certificates.Client.Models
{
    public class AccessControlListSegment : ListSegment<AccessControlListItem>
    {
        public AccessControlListSegment()
        {

        }
    }
}
