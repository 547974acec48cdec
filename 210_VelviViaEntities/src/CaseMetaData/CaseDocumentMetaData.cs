/*
 * Describes a case document as a serializable data contract with descriptions, validity dates and
 * a remark; all members share Order 0 and so are serialized alphabetically.
 */
using System;
using System.Runtime.Serialization;

namespace VelviVia.Entities.CaseMetaData
{
    [DataContract]
    public class CaseDocumentMetaData
    {
        [DataMember(Order = 0)]
        public string Description { get; set; }

        [DataMember(Order = 0)]
        public string GenericDescription { get; set; }

        [DataMember(Order = 0)]
        public string Confidentiality { get; set; }

        /// <summary>
        /// Direction is a plain int, and the class puts no limit on its range.
        /// </summary>
        [DataMember(Order = 0)]
        public int Direction { get; set; }

        [DataMember(Order = 0)]
        public string ModelUrl { get; set; }

        [DataMember(Order = 0)]
        public DateTime ValidFrom { get; set; }

        [DataMember(Order = 0)]
        public DateTime ValidUntil { get; set; }

        [DataMember(Order = 0)]
        public string Remark { get; set; }
    }

}
