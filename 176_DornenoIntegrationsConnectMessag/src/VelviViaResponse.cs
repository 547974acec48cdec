/*
 * Common response base that adds a Success flag to ResponseMessage.
 */
using System;

namespace Dorneno.Integrations.Connect.Messages
{
  [Serializable]
  public class VelviViaResponse : Base.Messages.ResponseMessage
  {
    public VelviViaResponse() 
      : base()
    {
    }

    /// <summary>
    /// Defaults to false, so a response reports failure until it is explicitly set true.
    /// </summary>
    public bool Success { get; set; }
  }
}
