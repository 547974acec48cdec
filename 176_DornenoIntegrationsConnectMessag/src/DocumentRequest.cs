using System;

namespace Dorneno.Integrations.Connect.Messages
{
  /// <summary>
  /// Distinct request type for documents; adds nothing beyond VelviViaRequest.
  /// </summary>
  [Serializable]
  public class DocumentRequest : VelviViaRequest
  {
    public DocumentRequest() 
    {  
    }

    public global::System.Collections.Generic.List<Base.Dtos.DocumentDto> Documents { get; set; }

    public string CaseIdentifier { get; set; }

    public Base.Dtos.Action Action { get; set; }
  }
}
