using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Messages
{
  /// <summary>
  /// Root of every message contract, carrying the identifier and the tracing data.
  /// </summary>
  [DataContract]
  public class BaseMessage : Dorneno.Integrations.Base.Messages.BaseMessage
  {
    /// <summary>
    /// The identifier is the message's CorrelationId, which the senders set.
    /// </summary>
    public string Id { get => CorrelationId; set => CorrelationId = value; }
  }
}
