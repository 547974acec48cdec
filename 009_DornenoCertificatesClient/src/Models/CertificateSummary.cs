/*
 * Short form of certificate data used in listings: thumbprint, version, friendly name, subject and
 * issuer.
 */
using System;

namespace Dorneno.Certificates.Client.Models
{
    public class CertificateSummary
    {
        public CertificateSummary()
        { }

        public string Thumbprint { get; set; }

        public int Version { get; set; }

        public string FriendlyName { get; set; }

        public string Subject { get; set; }

        public string Issuer { get; set; }
    }
}
