using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Dtos
{
    [Serializable]
    [DataContract]
    public class NationalityDto
    {
        [DataMember]
        public string CountryId { get; set; }
    }
}
