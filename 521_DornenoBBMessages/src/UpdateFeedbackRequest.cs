/*
 * Pairs a document identifier with a response message, alongside the correlation id inherited from
 * BaseMessage.
 */
using System;
using System.Runtime.Serialization;

namespace Dorneno.BB.Messages
{
    [Serializable]
    public class UpdateFeedbackRequest : BaseMessage
    {
        [DataMember]
        public string DocumentIdentifier { get; set; }

        [DataMember]
        public string ResponseMessage { get; set; }
    }
}
