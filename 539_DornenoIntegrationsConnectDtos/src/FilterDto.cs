using System;
using System.Collections.Specialized;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.Connect.Dtos
{
    [Serializable]
    [DataContract]
    public class FilterDto : BaseDto
    {
        [DataMember]
        public NameValueCollection Filters { get; set; }
    }
}
