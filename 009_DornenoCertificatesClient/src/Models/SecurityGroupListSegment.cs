/*
 * One page of security group summaries plus the next page's link.
 */
namespace Dorneno.Certificates.Client.Models
{
    public class SecurityGroupListSegment : ListSegment<SecurityGroupSummary>
    {
    }
}
