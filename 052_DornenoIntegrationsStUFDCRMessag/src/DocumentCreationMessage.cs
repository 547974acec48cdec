/*
 * Message holding file item key, template id and XML data as strings, plus the correlation and job
 * identifiers inherited from BaseMessage.
 */
using System.Runtime.Serialization;

namespace Dorneno.Integrations.StUFDCR.Messages
{
    [DataContract]
    public class DocumentCreationMessage : BaseMessage
    {
        [DataMember]
        public string FileItemKey { get; set; }

        [DataMember]
        public string TemplateId { get; set; }

        [DataMember]
        public string XmlData { get; set; }
    }
}
