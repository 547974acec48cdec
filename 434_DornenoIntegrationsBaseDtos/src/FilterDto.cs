using System;
using System.Collections.Specialized;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.Base.Dtos
{
    [Serializable]
    [DataContract]
    public class FilterDto : BaseDto
    {
        [DataMember]
        public NameValueCollection Filters { get; set; }
    }
}
