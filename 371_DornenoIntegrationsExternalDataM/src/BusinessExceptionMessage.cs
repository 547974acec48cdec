/*
 * Serializable message carrying business exception details and a source string; its Id is the
 * inherited CorrelationId.
 */
using System.Runtime.Serialization;
using Dorneno.Integrations.Base.Dtos;

namespace Dorneno.Integrations.ExternalData.Messages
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
