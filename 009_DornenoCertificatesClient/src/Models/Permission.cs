/*
 * A certificate group name paired with a CertificateAccess value.
 */
namespace Dorneno.Certificates.Client.Models
{
    public class Permission
    {
        public Permission()
        {
        }

        public string CertificateGroupName { get; set; }

        public CertificateAccess Access { get; set; }
    }
}
