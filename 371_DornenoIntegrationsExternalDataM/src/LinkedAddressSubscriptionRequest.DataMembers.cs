/*
 * Extends the subscription update request with a serialized ParentEntityType string.
 */
using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Messages
{
  public partial class LinkedAddressSubscriptionRequest : UpdateSubscriptionRequest
  {
    [DataMember]
    public string ParentEntityType { get; set; }
  }
}
