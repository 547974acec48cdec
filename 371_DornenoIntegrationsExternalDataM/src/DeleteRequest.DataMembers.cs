/*
 * Adds a serialized Identifier string that every concrete delete request inherits.
 */
using System.Runtime.Serialization;


namespace Dorneno.Integrations.ExternalData.Messages
{
  public abstract partial class DeleteRequest : BaseMessage
  {
    [DataMember]
    public string Identifier { get; set; }
  }


}
