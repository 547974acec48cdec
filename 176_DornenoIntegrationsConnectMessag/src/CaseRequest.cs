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

    public Base.Dtos.CaseDto Case { get; set; }

    public Base.Dtos.Action Action { get; set; }
  }
}
