/*
 * Abstract base for subscription update requests: a serialized Identifier and three flags,
 * Subscribe, Forcefully and DoReply, that subclasses inherit.
 */
using System.Runtime.Serialization;


namespace Dorneno.Integrations.ExternalData.Messages
{
  public abstract partial class UpdateSubscriptionRequest : BaseMessage
  {
    [DataMember]
    public string Identifier { get; set; }
    [DataMember]
    public bool Subscribe { get; set; }
    [DataMember]
    public bool Forcefully { get; set; }
    [DataMember]
    public bool DoReply { get; set; }
  }
}
