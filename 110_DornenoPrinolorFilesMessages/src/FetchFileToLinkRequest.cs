using System;
using Dorneno.Prinolor.Core.Messages;

namespace Dorneno.Prinolor.Files.Messages
{
  [Serializable]
  public class FetchFileToLinkRequest : Message
  {
    /// <summary>
    /// Carries no fields of its own beyond Message.
    /// </summary>
    public FetchFileToLinkRequest() : base() { }
  }
}
