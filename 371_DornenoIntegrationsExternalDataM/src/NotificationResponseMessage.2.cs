using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Messages
{
  /// <summary>
  /// Reply to a notification, carrying only a success flag.
  /// </summary>
  [DataContract]
  public class NotificationResponseMessage : BaseMessage
  {
    [DataMember]
    public bool Success { get; set; }
  }
}
