using System;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.Connect.Dtos
{
    [Serializable]
    [DataContract]
    public class SystemDto : BaseDto
    {
        [DataMember]
        public string Organization { get; set; }

        [DataMember]
        public string Application { get; set; }

        [DataMember]
        public string Administration { get; set; }

        [DataMember]
        public string User { get; set; }

        [DataMember]
        public string SubscriberEndpoint { get; set; }

        [DataMember]
        public string CertificateLocation { get; set; }

        [DataMember]
        public string CertificatePassword { get; set; }

        [DataMember]
        public string StUFVersion { get; set; }

        [DataMember]
        public string OrganizationType { get; set; }

        [DataMember]
        public bool SendAsyncNotification { get; set; }
    }
}
