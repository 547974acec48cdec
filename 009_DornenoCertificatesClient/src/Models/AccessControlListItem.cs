/*
 * One access control entry: an object id, a name and a CertificateAccess value.
 */
namespace Dorneno.Certificates.Client.Models
{
    public class AccessControlListItem
    {
        public AccessControlListItem()
        {

        }

        public string ObjectId { get; set; }

        public string Name { get; set; }

        public CertificateAccess Access { get; set; }

    }
}
