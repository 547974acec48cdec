using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Messages
{
  /// <summary>
  /// Common base type for notification messages, adding no members of its own.
  /// </summary>
  [DataContract]
  public class NotificationMessage : BaseMessage
  {
  }
}
