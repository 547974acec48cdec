using System;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.Base.Messages
{
    /// <summary>
    /// Root of every message the Integrations services put on the bus; a reply carries the
    /// CorrelationId of the request it answers.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BaseMessage
    {
        [DataMember]
        public string CorrelationId { get; set; }

        /// <summary>
        /// Trace context of the sender, so the receiver's APM transaction joins the same trace.
        /// </summary>
        [DataMember]
        public string DistributedTracingData { get; set; }
    }

    [Serializable]
    [DataContract]
    public class RequestMessage : BaseMessage
    {
        /// <summary>
        /// The StUF message as received, kept for logging and for forwarding unchanged.
        /// </summary>
        [DataMember]
        public string XmlMessage { get; set; }
    }

    [Serializable]
    [DataContract]
    public class ResponseMessage : BaseMessage
    {
    }
}
