using System.Security.Cryptography.X509Certificates;

namespace Dorneno.Integrations.StUFZKN.Client
{
    /// <summary>The ZDS (zaak- en documentservices) version whose message namespace the client speaks.</summary>
    public enum ZSDMS
    {
        V0110,
        V0120
    }

    /// <summary>
    /// The case system's endpoints, the StUF parties and the client certificate of each endpoint.
    /// An endpoint left null is not called.
    /// </summary>
    public class Settings
    {
        public string OntvangAsynchroonEndpoint { get; set; }
        public string VrijeberichtenEndpoint { get; set; }
        public string BeantwoordVraagEndpoint { get; set; }
        public string BeantwoordVraagZsdmsEndpoint { get; set; }

        public X509Certificate2 OntvangAsynchroonCertificate { get; set; }
        public X509Certificate2 VrijeberichtenCertificate { get; set; }
        public X509Certificate2 BeantwoordVraagCertificate { get; set; }
        public X509Certificate2 BeantwoordVraagZsdmsCertificate { get; set; }

        public string SenderOrganisation { get; set; }
        public string SenderApplication { get; set; }
        public string ReceiverOrganisation { get; set; }
        public string ReceiverApplication { get; set; }
        public string Administration { get; set; }
        public string UserName { get; set; }

        public ZSDMS ZSDMSVersion { get; set; } = ZSDMS.V0120;
    }
}
