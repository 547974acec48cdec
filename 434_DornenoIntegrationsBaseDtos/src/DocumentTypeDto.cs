using System;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.Base.Dtos
{
    [Serializable]
    [DataContract]
    public class DocumentTypeDto : BaseDto
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Description { get; set; }
    }
}
