using System;
using System.Collections.Specialized;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.Base.Dtos
{
    [Serializable]
    [DataContract]
    public class FilterDto : BaseDto
    {
        public FilterDto()
        {
        }

        /// <summary>
        /// A filter holding a copy of the given conditions.
        /// </summary>
        public FilterDto(NameValueCollection filters)
        {
            Filters = filters == null ? null : new NameValueCollection(filters);
        }

        [DataMember]
        public NameValueCollection Filters { get; set; }
    }
}
