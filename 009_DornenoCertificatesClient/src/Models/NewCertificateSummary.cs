/*
 * Pairs a CertificateUploadStatus value and a link with a certificate summary.
 */
namespace Dorneno.Certificates.Client.Models
{
    public class NewCertificateSummary
    {
        public CertificateUploadStatus Status { get; set; }

        public string Link { get; set; }

        public CertificateSummary Certificate { get; set; }
    }
}
