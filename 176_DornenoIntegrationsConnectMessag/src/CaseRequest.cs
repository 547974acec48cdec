using System;

namespace Dorneno.Integrations.Connect.Messages
{
  /// <summary>
  /// Distinct request type for cases; adds nothing beyond VelviViaRequest.
  /// </summary>
  [Serializable]
  public class CaseRequest : VelviViaRequest
  {
    public CaseRequest() 
    {
    }
  }
}
