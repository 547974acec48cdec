/*
 * Adds a serialized HeaderInfo and three strings to NotificationMessage.
 */
using System.Runtime.Serialization;
using Dorneno.Integrations.ExternalData.Dtos;

namespace Dorneno.Integrations.ExternalData.Messages
{
  public partial class NotificationMessage204 : NotificationMessage
  {
    [DataMember]
    public HeaderInfoDto HeaderInfo { get; set; }

    [DataMember]
    public string BsnNumber { get; set; }

    /// <summary>
    /// Renaming this property changes its serialized member name, since DataMember sets no Name.
    /// </summary>
    [DataMember]
    public string TradeRegistraionNumber { get; set; }

    [DataMember]
    public string KeySender { get; set; }
  }
}
