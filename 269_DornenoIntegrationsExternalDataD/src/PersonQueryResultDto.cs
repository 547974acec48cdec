using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Dtos
{
    [Serializable]
    [DataContract]
    public class PersonQueryResultDto
    {
        [DataMember]
        public bool HasMoreRecords { get; set; }

        [DataMember]
        public List<PersonDto> Persons { get; set; }

        [DataMember]
        public string SenderApplication { get; set; }
    }
}
