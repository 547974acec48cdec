/*
 * Describes a type of document, with its category, confidentiality, template link, validity period
 * and message code and text, as a serializable Entity.
 */
using System;
using System.Runtime.Serialization;

namespace VelviVia.Entities
{
    [DataContract]
    public class DocumentType : Entity
    {
        [DataMember(Order = 0)]
        public string DocumentId { get; set; }

        [DataMember(Order = 0)]
        public string Description { get; set; }

        /// <summary>
        /// Direction is a plain int. No values are defined for it in this class.
        /// </summary>
        [DataMember(Order = 0)]
        public int Direction { get; set; }

        [DataMember(Order = 0)]
        public string GenericDescription { get; set; }

        [DataMember(Order = 0)]
        public string Category { get; set; }

        [DataMember(Order = 0)]
        public string Catchword { get; set; }

        [DataMember(Order = 0)]
        public string Confidentiality { get; set; }

        [DataMember(Order = 0)]
        public string ModelUrl { get; set; }

        [DataMember(Order = 0)]
        public string Remark { get; set; }

        /// <summary>
        /// ValidFrom and ValidUntil are non-nullable. An open end is therefore DateTime.MinValue
        /// unless the caller sets it.
        /// </summary>
        [DataMember(Order = 0)]
        public DateTime ValidFrom { get; set; }

        [DataMember(Order = 0)]
        public DateTime ValidUntil { get; set; }

        /// <summary>
        /// The two Order 1 members come after all Order 0 members, with MessageText written before
        /// MessageTypeCode by name order.
        /// </summary>
        [DataMember(Order = 1)]
        public string MessageTypeCode { get; set; }

        [DataMember(Order = 1)]
        public string MessageText { get; set; }
    }
}
