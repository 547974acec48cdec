/*
 * Code-and-message pair marked for both DataContract and binary serialization, nested inside
 * business exception messages.
 */
using System;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.StUFDCR.Messages
{
    [Serializable]
    [DataContract]
    public class BusinessExceptionDto
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Message { get; set; }
    }
}
