using System;

namespace Dorneno.Certificates.Client.Models
{
    /// <summary>
    /// Describes the access to a certificate.
    /// </summary>
    [Flags]
    public enum CertificateAccess
    {
        /// <summary>
        /// No access (or unknown).
        /// </summary>
        None = 0,

        /// <summary>
        /// Access to the certificate private key.
        /// </summary>
        PrivateKey = 1 << 0,

        /// <summary>
        /// The ability to activate and deactivate versions of the certificate.
        /// </summary>
        Activate = 1 << 1,

        /// <summary>
        /// The ability to configure deployments of the certificate.
        /// </summary>
        ManageDeployments = 1 << 2,

        /// <summary>
        /// Full access to the certificate.
        /// </summary>
        Full = 0x07
    }
}
