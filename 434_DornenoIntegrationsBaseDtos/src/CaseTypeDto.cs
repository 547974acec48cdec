using System;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.Base.Dtos
{
    [Serializable]
    [DataContract]
    public class CaseTypeDto : BaseDto
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public bool Anonymous { get; set; }

        [DataMember]
        public string Initiators { get; set; }

        [DataMember]
        public string Subscribers { get; set; }

        [DataMember]
        public string Confidentiality { get; set; }

        [DataMember]
        public string[] Results { get; set; }

        [DataMember]
        public string[] Statusses { get; set; }

        [DataMember]
        public string ZtcVersionId { get; set; }
    }
}
