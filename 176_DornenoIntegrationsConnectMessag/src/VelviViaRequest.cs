using System;

namespace Dorneno.Integrations.Connect.Messages
{
  /// <summary>
  /// Common base for this service's requests, deriving from the shared RequestMessage.
  /// </summary>
  [Serializable]
  public class VelviViaRequest : Base.Messages.RequestMessage
  {
    public VelviViaRequest()
      : base()
    {
    }
  }
}
