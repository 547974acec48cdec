/*
 * Data contract base that gives each message class deriving from it serialized correlation and job
 * identifiers.
 */
using System.Runtime.Serialization;

namespace Dorneno.Integrations.StUFDCR.Messages
{
    [DataContract]
    public class BaseMessage
    {
        [DataMember]
        public string CorrelationId { get; set; }

        [DataMember]
        public string JobId { get; set; }
    }
}
