using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Dtos
{
    [Serializable]
    [DataContract]
    public class HeaderInfoDto
    {
        [DataMember]
        public string MessageType { get; set; }

        [DataMember]
        public string EntityType { get; set; }

        [DataMember]
        public string IndicationTakeOver { get; set; }

        [DataMember]
        public string MutationType { get; set; }

        [DataMember]
        public string ReferenceNumber { get; set; }

        [DataMember]
        public SystemDto Sender { get; set; }

        [DataMember]
        public SystemDto Receiver { get; set; }

        [DataMember]
        public string SectorModel { get; set; }

        [DataMember]
        public string VersionSectorModel { get; set; }

        [DataMember]
        public string VersionStUF { get; set; }
    }
}
