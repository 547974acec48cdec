using System;

namespace Dorneno.Integrations.Connect.Messages
{
  /// <summary>
  /// Case response type; carries only what VelviViaResponse and ResponseMessage define.
  /// </summary>
  [Serializable]
  public class CaseResponse : VelviViaResponse
  {
    public CaseResponse() 
    {
    }

    public global::System.Collections.Generic.List<Base.Dtos.CaseDto> Cases { get; set; }
  }
}
