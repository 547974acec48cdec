/*
 * One page of certificate summaries plus the next page's link.
 */
namespace Dorneno.Certificates.Client.Models
{
    public class CertificateListSegment : ListSegment<CertificateSummary>
    { }
}
