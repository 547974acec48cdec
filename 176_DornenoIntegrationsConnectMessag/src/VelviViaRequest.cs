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

    /// <summary>The calling system; the handler replaces it with the vendor registered for its application.</summary>
    public Base.Dtos.SystemDto System { get; set; }

    /// <summary>Whether the case's initiator must be a subscriber of the calling system.</summary>
    public bool CheckInitiatorSubscriber { get; set; }
  }
}
