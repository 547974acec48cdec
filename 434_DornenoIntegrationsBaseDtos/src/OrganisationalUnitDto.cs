using System;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.Base.Dtos
{
    [Serializable]
    [DataContract]
    public class OrganisationalUnitDto : CustomerDto
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string CompanyName { get; set; }

        [DataMember]
        public string NameAbbreviated { get; set; }

        [DataMember]
        public string FaxNumber { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Explanation { get; set; }
    }
}
