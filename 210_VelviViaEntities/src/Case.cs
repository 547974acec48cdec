/*
 * Describes a case as a data contract built on Entity, holding its dates, handler, status, result
 * and its CaseType. Every member has Order 0, so the serializer writes them after the inherited
 * Entity members and sorts them by name, not by the order they are declared in.
 */
using System;
using System.Runtime.Serialization;

namespace VelviVia.Entities
{
    [DataContract]
    public class Case : Entity
    {
        [DataMember(Order = 0)]
        public string Description { get; set; }

        /// <summary>
        /// DateTime members here are not nullable. One that is never set holds DateTime.MinValue
        /// and is still written, because EmitDefaultValue is left at its default of true.
        /// </summary>
        [DataMember(Order = 0)]
        public DateTime DestructionDate { get; set; }

        [DataMember(Order = 0)]
        public DateTime EndDate { get; set; }

        [DataMember(Order = 0)]
        public string Handler { get; set; }

        [DataMember(Order = 0)]
        public string Mark { get; set; }

        [DataMember(Order = 0)]
        public string Result { get; set; }

        [DataMember(Order = 0)]
        public string Retention { get; set; }

        [DataMember(Order = 0)]
        public DateTime StartDate { get; set; }

        [DataMember(Order = 0)]
        public string Status { get; set; }

        /// <summary>
        /// Holds a whole CaseType object, which is serialized inline inside each case that refers
        /// to it.
        /// </summary>
        [DataMember(Order = 0)]
        public CaseType CaseType { get; set; }

        [DataMember(Order = 0)]
        public DateTime DesiredEndDate { get; set; }

        [DataMember(Order = 0)]
        public DateTime MaximumEndDate { get; set; }

        /// <summary>
        /// Stored separately from MaximumEndDate. Nothing in this class derives one date from the
        /// other.
        /// </summary>
        [DataMember(Order = 0)]
        public DateTime CorrectedMaximumEndDate { get; set; }
        [DataMember(Order = 0)]
        public string CaseNumber { get; set; }
        [DataMember(Order = 0)]
        public string Channel { get; set; }
        [DataMember(Order = 0)]
        public string IntakeID { get; set; }
    }
}
