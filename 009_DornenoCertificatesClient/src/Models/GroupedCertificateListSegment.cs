/*
 * A page of certificate summaries that also carries a name.
 */
namespace Dorneno.Certificates.Client.Models
{
    public class GroupedCertificateListSegment : ListSegment<CertificateSummary>
    {
        public string Name { get; set; }
    }
}
