/*
 * Base data contract for documents: received, sent and document dates, references, type, source
 * and language, on top of the Entity members. The KnownType attribute lets the serializer read a
 * CaseDocument wherever a Document is declared.
 */
using System;
using System.Runtime.Serialization;

namespace VelviVia.Entities
{
    [DataContract]
    [KnownType(typeof(CaseDocument))]
    public class Document : Entity
    {
        [DataMember(Order = 0)]
        public DateTime DateReceived { get; set; }

        /// <summary>
        /// Like the other DateTime members, an unset date is written as DateTime.MinValue.
        /// </summary>
        [DataMember(Order = 0)]
        public DateTime DocumentDate { get; set; }

        [DataMember(Order = 0)]
        public string Mark { get; set; }

        [DataMember(Order = 0)]
        public string Subject { get; set; }

        [DataMember(Order = 0)]
        public DateTime DateSent { get; set; }

        [DataMember(Order = 0)]
        public string ExternalReference { get; set; }

        [DataMember(Order = 0)]
        public string InternalReference { get; set; }

        /// <summary>
        /// DocumentType is only a string here. It does not hold the DocumentType entity class.
        /// </summary>
        [DataMember(Order = 0)]
        public string DocumentType { get; set; }

        [DataMember(Order = 0)]
        public string Source { get; set; }

        [DataMember(Order = 0)]
        public string Language { get; set; }

        /// <summary>
        /// ForPublication is a string, not a bool, so it is carried as free text.
        /// </summary>
        [DataMember(Order = 0)]
        public string ForPublication { get; set; }

        /// <summary>
        /// Barcode is set to share the barcode information of a document.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false, Order = 0)]
        public string Barcode { get; set; }
    }
}
