/*
 * Extends Document with a reference to the Case the document is filed under.
 */
using System.Runtime.Serialization;

namespace VelviVia.Entities
{
    [DataContract]
    public class CaseDocument : Document
    {
        [DataMember(Order = 0)]
        public Case Case { get; set; }
    }
}
