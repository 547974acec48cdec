/*
 * Serializable request that has no members of its own beyond Message.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Files.Messages
{
  [Serializable]
  public class FetchFileToLinkRequest : Message
  {
    public FetchFileToLinkRequest() : base() { }
  }
}
