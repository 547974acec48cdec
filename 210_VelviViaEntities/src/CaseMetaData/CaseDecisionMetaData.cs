/*
 * Carries a case decision's descriptive settings as a data contract with no behaviour of its own;
 * every member has Order 0, so DataContractSerializer writes them in alphabetical order rather
 * than declared order.
 */
using System;
using System.Runtime.Serialization;

namespace VelviVia.Entities.CaseMetaData
{
    [DataContract]
    public class CaseDecisionMetaData
    {
        [DataMember(Order = 0)]
        public string Description { get; set; }

        [DataMember(Order = 0)]
        public string GenericDescription { get; set; }

        [DataMember(Order = 0)]
        public int Category { get; set; }

        [DataMember(Order = 0)]
        public int ReactionTerm { get; set; }

        /// <summary>
        /// Publish is an int, not a bool, so any integer value passes through unchanged.
        /// </summary>
        [DataMember(Order = 0)]
        public int Publish { get; set; }

        [DataMember(Order = 0)]
        public string PublicationText { get; set; }

        [DataMember(Order = 0)]
        public int PublicationTerm { get; set; }

        [DataMember(Order = 0)]
        public string Remark { get; set; }

        /// <summary>
        /// ValidFrom and ValidUntil are non-nullable DateTime, so a bound that was never set is
        /// sent as DateTime.MinValue.
        /// </summary>
        [DataMember(Order = 0)]
        public DateTime ValidFrom { get; set; }

        [DataMember(Order = 0)]
        public DateTime ValidUntil { get; set; }
    }
    
}
