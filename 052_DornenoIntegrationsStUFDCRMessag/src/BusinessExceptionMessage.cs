/*
 * Carries business exception details and a source string, alongside the correlation and job
 * identifiers inherited from BaseMessage.
 */
using System.Runtime.Serialization;

namespace Dorneno.Integrations.StUFDCR.Messages
{
    [DataContract]
    public class BusinessExceptionMessage : BaseMessage
    {
        [DataMember]
        public BusinessExceptionDto ExceptionDetails { get; set; }

        [DataMember]
        public string Source { get; set; }
    }

}
