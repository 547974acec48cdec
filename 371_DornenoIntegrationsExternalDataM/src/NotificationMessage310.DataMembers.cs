/*
 * Gives NotificationMessage a serialized HeaderInfo, inherited by the MACLK01, NPSLK01 and VESLK01
 * requests.
 */
using System.Runtime.Serialization;
using Dorneno.Integrations.ExternalData.Dtos;

namespace Dorneno.Integrations.ExternalData.Messages
{
  public partial class NotificationMessage310 : NotificationMessage
  {
    [DataMember]
    public HeaderInfoDto HeaderInfo { get; set; }
  }
}
