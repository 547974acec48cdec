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
  }
}
