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
    }

    [Serializable]
    [DataContract]
    public class RequestMessage : BaseMessage
    {
    }

    [Serializable]
    [DataContract]
    public class ResponseMessage : BaseMessage
    {
    }
}
