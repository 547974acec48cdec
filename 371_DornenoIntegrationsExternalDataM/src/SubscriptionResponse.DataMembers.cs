/*
 * Carries serialized IsProcessed, IsSent and IsSkipped flags plus an ErrorMessage; nothing here
 * ties the flags to each other.
 */
using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Messages
{
  public partial class SubscriptionResponse : BaseMessage
  {
    [DataMember]
    public bool IsProcessed { get; set; }
    [DataMember]
    public bool IsSent { get; set; }
    [DataMember]
    public bool IsSkipped { get; set; }
    [DataMember]
    public string ErrorMessage { get; set; }
  }
}
