using System;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.Base.Dtos
{
    /// <summary>
    /// Adds the certificate thumbprints and hub environment to the shared Vendor settings.
    /// </summary>
    [Serializable]
    [DataContract]
    public class JOINSamen : Vendor
    {
        [DataMember]
        public string ClientCertificateThumbprint { get; set; }

        [DataMember]
        public string ServerCertificateThumbprint { get; set; }

        [DataMember]
        public string JOINEnvironment { get; set; }

        /// <summary>
        /// A JOIN vendor can only be reached with its endpoint and both certificate thumbprints.
        /// </summary>
        public bool IsConfigured()
        {
            return !string.IsNullOrWhiteSpace(SubscriberEndPoint)
                && !string.IsNullOrWhiteSpace(ClientCertificateThumbprint)
                && !string.IsNullOrWhiteSpace(ServerCertificateThumbprint);
        }
    }
}
