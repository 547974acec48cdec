using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Dtos
{
    [Serializable]
    [DataContract]
    public class ParentDto
    {
        [DataMember]
        public DateTime? EffectiveDate { get; set; }

        [DataMember]
        public DateTime? EndDate { get; set; }

        [DataMember]
        public PersonDto Person { get; set; }

        [DataMember]
        public PersonIndication? PersonIndication { get; set; }
    }
}
