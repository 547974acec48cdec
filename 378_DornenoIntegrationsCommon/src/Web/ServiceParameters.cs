/*
 * Carries the settings GetServiceClient reads to build a WCF client: the service URL, three
 * certificate sources tried in path, bytes, object order, plus encoding, behavior and validation
 * options.
 */
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Description;

namespace Dorneno.Integrations.Common.Web
{
    public class ServiceParameters
    {
        public string ServiceURL { get; set; }
        public string CertificatePath { get; set; }
        public string CertificatePassword { get; set; }
        public IEndpointBehavior EndpointBehavior { get; set; }
        public bool MtomEnabled { get; set; }
        public byte[] Certificate { get; set; }
        public X509Certificate2 X509Certificate2 { get; set; }
        public bool SkipServerCertificateValidation { get; set; }
    }
}
