using System;

namespace Dorneno.Integrations.Connect.Messages
{
  /// <summary>
  /// Document response type; adds no members beyond VelviViaResponse.
  /// </summary>
  [Serializable]
  public class DocumentResponse : VelviViaResponse
  {
    public DocumentResponse() : base()
    {      
    }

    public global::System.Collections.Generic.List<Base.Dtos.DocumentDto> Documents { get; set; }
  }
}
