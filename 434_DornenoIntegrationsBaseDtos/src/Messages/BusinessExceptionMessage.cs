using System;
using System.Runtime.Serialization;
using Dorneno.Integrations.Base.Dtos;

namespace Dorneno.Integrations.Base.Messages
{
    /// <summary>
    /// Reply that reports a business error instead of the expected response.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BusinessExceptionMessage : ResponseMessage
    {
        [DataMember]
        public BusinessExceptionDto ExceptionDetails { get; set; }

        [DataMember]
        public string Source { get; set; }
    }
}
