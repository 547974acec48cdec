using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.Connect.Dtos
{
    [Serializable]
    [DataContract]
    public class CaseDecisionDto : BaseDto
    {
        [DataMember]
        public string UniqueId { get; set; }

        [DataMember]
        public string DecisionType { get; set; }

        [DataMember]
        public DateTime? DecisionDate { get; set; }

        [DataMember]
        public string Remarks { get; set; }

        [DataMember]
        public DateTime? ValidFrom { get; set; }

        [DataMember]
        public DateTime? Expires { get; set; }

        [DataMember]
        public string ExpiryReason { get; set; }

        [DataMember]
        public DateTime? PublicationDate { get; set; }

        [DataMember]
        public DateTime? DateSent { get; set; }

        [DataMember]
        public DateTime? ResponseDate { get; set; }

        [DataMember]
        public DateTime? DateCreated { get; set; }

        [DataMember]
        public bool IsArchived { get; set; }

        [DataMember]
        public List<DocumentDto> DocumentList { get; set; }

        [DataMember]
        public CaseDto LinkedCase { get; set; }
    }
}
