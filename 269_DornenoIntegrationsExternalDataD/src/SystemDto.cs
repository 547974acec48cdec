using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Dtos
{
    [Serializable]
    [DataContract]
    public class SystemDto
    {
        [DataMember]
        public string Organization { get; set; }

        [DataMember]
        public string Application { get; set; }

        [DataMember]
        public string Administration { get; set; }

        [DataMember]
        public string User { get; set; }
    }
}
