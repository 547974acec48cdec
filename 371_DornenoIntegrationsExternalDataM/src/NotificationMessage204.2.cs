using System.Runtime.Serialization;
using Dorneno.Integrations.ExternalData.Dtos;

namespace Dorneno.Integrations.ExternalData.Messages
{
  /// <summary>
  /// Notification carrying the raw notification text plus person and company keys.
  /// </summary>
  [DataContract]
  public class NotificationMessage204 : NotificationMessage
  {
    private string notification;

    /// <summary>
    /// The DataMember attribute on the property controls serialization, so renaming the private
    /// field does not change the contract.
    /// </summary>
    [DataMember]
    public string Notification { get => notification; set => notification = value; }
    [DataMember]
    public HeaderInfoDto HeaderInfo { get; set; }

    [DataMember]
    public string BsnNumber { get; set; }

    /// <summary>
    /// The member name, spelling included, is serialized as it stands, so renaming it changes the
    /// wire contract.
    /// </summary>
    [DataMember]
    public string TradeRegistraionNumber { get; set; }

    [DataMember]
    public string KeySender { get; set; }
  }
}
