/*
 * Wraps a MACLk01 payload in a NotificationMessage310, which adds the serialized HeaderInfo.
 */
using System.Runtime.Serialization;
using Dorneno.Integrations.StUF.BG.v0310;

namespace Dorneno.Integrations.ExternalData.Messages
{
  public partial class MACLK01Request : NotificationMessage310
  {
    [DataMember]
    public MACLk01 MacLk01 { get; set; }
  }
}
