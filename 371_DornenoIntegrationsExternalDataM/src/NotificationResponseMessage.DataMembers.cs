/*
 * Serializable reply carrying a Success flag and the inherited CorrelationId-based Id.
 */
using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Messages
{
  public partial class NotificationResponseMessage : BaseMessage
  {
    [DataMember]
    public bool Success { get; set; }
  }
}
