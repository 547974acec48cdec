/*
 * Request body with one CertificateAccess value, which is left out when serialized if it is the
 * enum's default.
 */
namespace Dorneno.Certificates.Client.Models
{
    public class PermissionRequest
    {
        public CertificateAccess Access { get; set; }
    }
}
