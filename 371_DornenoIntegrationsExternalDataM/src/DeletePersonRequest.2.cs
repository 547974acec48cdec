using System.Runtime.Serialization;


namespace Dorneno.Integrations.ExternalData.Messages
{
  /// <summary>
  /// Delete request for a person, identified by Identifier.
  /// </summary>
  [DataContract]
  public class DeletePersonRequest : DeleteRequest
  {
  }

}
