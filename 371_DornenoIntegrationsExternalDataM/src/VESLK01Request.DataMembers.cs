/*
 * Wraps a VESLk01 payload in a NotificationMessage310, which adds the serialized HeaderInfo.
 */
using System.Runtime.Serialization;
using Dorneno.Integrations.StUF.BG.v0310;

namespace Dorneno.Integrations.ExternalData.Messages
{
  public partial class VESLK01Request : NotificationMessage310
  {
    [DataMember]
    public VESLk01 VesLk01 { get; set; }
  }
}
