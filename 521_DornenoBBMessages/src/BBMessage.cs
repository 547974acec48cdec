/*
 * Carries four string fields that identify a document and its collection, unique id and type, plus
 * the correlation id inherited from BaseMessage, as a serializable message.
 */
using System;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization;

namespace Dorneno.BB.Messages
{
    [Serializable]
    public class BBMessage : BaseMessage
    {
        [DataMember]
        public string DocumentIdentifier { get; set; }

        [DataMember]
        public string DocumentCollectionIdentifier { get; set; }

        [DataMember]
        public string DocumentUniqueId { get; set; }

        [DataMember]
        public string DocumentType { get; set; }
    }
}
