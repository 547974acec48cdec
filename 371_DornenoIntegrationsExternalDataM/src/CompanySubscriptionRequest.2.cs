using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Messages
{
  /// <summary>
  /// Subscription change for a company, identified by Identifier.
  /// </summary>
  [DataContract]
  public class CompanySubscriptionRequest : UpdateSubscriptionRequest
  {
  }
}
