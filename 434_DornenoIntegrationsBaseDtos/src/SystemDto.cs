using System;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.Base.Dtos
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
        public string OrganizationType { get; set; }

        [DataMember]
        public bool SendAsyncNotification { get; set; }

        [DataMember]
        public string StufVersion { get; set; }

        [DataMember]
        public string Exclude { get; set; }

        [DataMember]
        public bool Mtom { get; set; }

        [DataMember]
        public string SystemId { get; set; }
    }
}
