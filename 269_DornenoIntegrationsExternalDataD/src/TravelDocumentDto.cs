using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Dtos
{
    [Serializable]
    [DataContract]
    public class TravelDocumentDto
    {
        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string DesignationDataResearch { get; set; }

        [DataMember]
        public DateTime? EndDate { get; set; }

        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public DateTime? ReleaseDate { get; set; }

        [DataMember]
        public DateTime? StartDate { get; set; }

        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public DateTime? ValidityEndDate { get; set; }
    }
}
