using System;
using Dorneno.Prinolor.Core.Messages;
using Dorneno.Prinolor.Files.Dtos;

namespace Dorneno.Prinolor.Files.Messages
{
  [Serializable]
  public class DeleteFileResponse : ActionResponse
  {
    /// <summary>
    /// Adds nothing beyond ActionResponse, so callers read the delete result from the base.
    /// </summary>
    public DeleteFileResponse() : base() { }
  }
}
