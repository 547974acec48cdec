/*
 * Wraps an NPSLk01 payload in a NotificationMessage310, which adds the serialized HeaderInfo.
 */
using System.Runtime.Serialization;
using Dorneno.Integrations.StUF.BG.v0310;

namespace Dorneno.Integrations.ExternalData.Messages
{
  public partial class NPSLK01Request : NotificationMessage310
  {
    [DataMember]
    public NPSLk01 NpsLk01 { get; set; }
  }
}
