namespace Dorneno.Certificates.Client.Models
{
    /// <summary>
    /// Describes the status of a certificate upload.
    /// </summary>
    public enum CertificateUploadStatus
    {
        /// <summary>
        /// No operation was performed.
        /// </summary>
        None,

        /// <summary>
        /// A new certificate was added.
        /// </summary>
        Added,

        /// <summary>
        /// The private key of a certificate was added to an existing certificate.
        /// </summary>
        UpdatedWithPrivateKey,

        /// <summary>
        /// The certificate already exists (without an associated private key).
        /// </summary>
        AlreadyExists
    }
}
