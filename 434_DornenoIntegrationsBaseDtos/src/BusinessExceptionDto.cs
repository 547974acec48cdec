using System;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.Base.Dtos
{
    [Serializable]
    [DataContract]
    public class BusinessExceptionDto
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Message { get; set; }
    }
}
