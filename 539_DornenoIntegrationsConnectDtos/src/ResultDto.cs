using System;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.Connect.Dtos
{
    [Serializable]
    [DataContract]
    public class ResultDto : BaseDto
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Explanation { get; set; }
    }
}
