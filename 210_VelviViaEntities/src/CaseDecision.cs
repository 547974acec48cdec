/*
 * Records a decision taken on a case: the Case it belongs to, its send, publication and validity
 * dates, remarks and its type. Its members follow the inherited Entity members in the serialized
 * form.
 */
using System;
using System.Runtime.Serialization;

namespace VelviVia.Entities
{
    [DataContract]
    public class CaseDecision : Entity
    {
        [DataMember(Order = 0)]
        public Case Case { get; set; }

        [DataMember(Order = 0)]
        public string ExpiryReason { get; set; }

        [DataMember(Order = 0)]
        public DateTime ResponseDate { get; set; }

        [DataMember(Order = 0)]
        public DateTime DateSent { get; set; }

        [DataMember(Order = 0)]
        public DateTime PublicationDate { get; set; }

        [DataMember(Order = 0)]
        public DateTime Expires { get; set; }

        [DataMember(Order = 0)]
        public DateTime ValidFrom { get; set; }

        [DataMember(Order = 0)]
        public string Remarks { get; set; }

        [DataMember(Order = 0)]
        public DateTime DecisionDate { get; set; }

        /// <summary>
        /// Order 1 places DecisionType after every Order 0 member of this class, whatever its name.
        /// </summary>
        [DataMember(Order = 1)]
        public string DecisionType { get; set; }
    }
}
