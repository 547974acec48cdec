namespace Dorneno.Integrations.StUF.BG.v0204 {

/// <summary>
/// The connection settings of the StUF-BG 0204 synchronous client that BGSynchroon exposes.
/// </summary>
public interface IBGSynchroon {

    string Url { get; set; }

    bool UseDefaultCredentials { get; set; }

    System.Security.Cryptography.X509Certificates.X509CertificateCollection ClientCertificates { get; }
}
}
