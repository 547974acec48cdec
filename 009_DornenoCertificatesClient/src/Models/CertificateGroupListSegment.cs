/*
 * One page of certificate group summaries plus the next page's link.
 */
namespace Dorneno.Certificates.Client.Models
{
    public class CertificateGroupListSegment : ListSegment<CertificateGroupSummary>
    { }
}
