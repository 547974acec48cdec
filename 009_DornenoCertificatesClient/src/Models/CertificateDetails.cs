/*
 * Full certificate data as exchanged with the API, including the validity window and the DNS
 * names.
 */
using System;
using System.Collections.Generic;

namespace Dorneno.Certificates.Client.Models
{
    public class CertificateDetails
    {
        public CertificateDetails()
        {

        }

        public string Thumbprint { get; set; }

        /// <summary>
        /// Under the shared serializer settings, a zero Version and false flags are left out when
        /// this object is serialized.
        /// </summary>
        public int Version { get; set; }

        public string FriendlyName { get; set; }

        public string DnsName { get; set; }

        public string Subject { get; set; }

        public string Issuer { get; set; }

        public DateTimeOffset NotBefore { get; set; }

        public DateTimeOffset NotAfter { get; set; }

        public bool IsValid { get; set; }

        public bool HasPrivateKey { get; set; }

        public IEnumerable<string> DnsNames { get; set; }

    }
}
