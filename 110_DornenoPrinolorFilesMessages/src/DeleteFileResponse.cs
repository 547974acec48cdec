/*
 * Serializable delete reply that adds no members of its own to ActionResponse.
 */
using System;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Files.Dtos;

namespace Dorneno.Kcs.Files.Messages
{
  [Serializable]
  public class DeleteFileResponse : ActionResponse
  {
    public DeleteFileResponse() : base() { }
  }
}
