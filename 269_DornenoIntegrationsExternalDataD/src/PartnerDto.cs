using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Dtos
{
    [Serializable]
    [DataContract]
    public class PartnerDto : PersonDto
    {
        [DataMember]
        public PersonDto Person { get; set; }

        [DataMember]
        public DateTime? DateDissolution { get; set; }

        [DataMember]
        public DateTime? DateMarried { get; set; }
    }
}
