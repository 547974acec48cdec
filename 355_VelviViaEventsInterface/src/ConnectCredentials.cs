/*
 * Carries a system identifier and password as a WCF data contract.
 */
using System.Runtime.Serialization;

namespace VelviVia.Events.Interface
{
    [DataContract]
    public class ConnectCredentials
    {
        [DataMember]
        public string SystemIdentifier { get; set; }
        [DataMember]
        public string Password { get; set; }
    }
}
