using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Messages
{
  /// <summary>
  /// Root of every message contract, carrying the identifier and the tracing data.
  /// </summary>
  [DataContract]
  public class BaseMessage
  {
    [DataMember]
    public string Id { get; set; }
    [DataMember]
    public string DistributedTracingData { get; set; }
  }
}
