using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Dtos
{
    [Serializable]
    [DataContract]
    public class BagQueryResultDto
    {
        [DataMember]
        public List<BagDto> Bags { get; set; }

        [DataMember]
        public bool HasMoreRecords { get; set; }
    }
}
