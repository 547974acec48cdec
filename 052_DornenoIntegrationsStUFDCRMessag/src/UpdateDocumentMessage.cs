/*
 * Update message with template id, status and file path strings, raw file content as a byte array,
 * and the inherited correlation and job identifiers.
 */
using System.Runtime.Serialization;

namespace Dorneno.Integrations.StUFDCR.Messages
{
    [DataContract]
    public class UpdateDocumentMessage : BaseMessage
    {
        [DataMember]
        public string TemplateId { get; set; }

        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public byte[] FileContent { get; set; }

        [DataMember]
        public string FilePath { get; set; }
    }
}
