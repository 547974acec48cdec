using System.Runtime.Serialization;


namespace Dorneno.Integrations.ExternalData.Messages
{
  /// <summary>
  /// Delete request for a company, identified by Identifier.
  /// </summary>
  [DataContract]
  public class DeleteCompanyRequest : DeleteRequest
  {
  }

}
