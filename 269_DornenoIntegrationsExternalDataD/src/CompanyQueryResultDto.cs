using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Dtos
{
    [Serializable]
    [DataContract]
    public class CompanyQueryResultDto
    {
        [DataMember]
        public List<CompanyDto> Companies { get; set; }

        [DataMember]
        public bool HasMoreRecords { get; set; }
    }
}
