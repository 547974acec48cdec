using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Messages
{
  /// <summary>
  /// Subscription change for a person, identified by Identifier.
  /// </summary>
  [DataContract]
  public class PersonSubscriptionRequest : UpdateSubscriptionRequest
  {
  }
}
