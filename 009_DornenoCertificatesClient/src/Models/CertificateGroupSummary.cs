/*
 * A certificate group's name, which ToString also returns and which is null when unset.
 */
namespace Dorneno.Certificates.Client.Models
{
    public class CertificateGroupSummary
    {
        public CertificateGroupSummary()
        { }

        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
