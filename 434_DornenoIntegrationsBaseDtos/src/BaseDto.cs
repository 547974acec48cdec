using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.Base.Dtos
{
    [Serializable]
    [DataContract]
    public class BaseDto
    {
        [DataMember]
        public string ItemKey { get; set; }

        [DataMember]
        public string ExternalId { get; set; }

        [DataMember]
        public string ExternalIdentifierType { get; set; }

        [DataMember]
        public bool? IsPublished { get; set; }

        [DataMember]
        public string EntityUrl { get; set; }

        [DataMember]
        public string LastModifiedBy { get; set; }

        [DataMember]
        public string Memo { get; set; }

        [DataMember]
        public string XmlMessage { get; set; }

        [DataMember]
        public string XmlDataXsdSchema { get; set; }

        [DataMember]
        public string XmlDataXslFileName { get; set; }

        [DataMember]
        public string Audit { get; set; }

        [DataMember]
        [System.Xml.Serialization.XmlIgnore]
        public Dictionary<string, string> ExtendedProperties { get; set; }
    }
}
