using System;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Files.Dtos;

namespace Dorneno.Kcs.Files.Messages
{
  [Serializable]
  public class CreateOrUpdateFileResponse : ActionResponse
  {
    /// <summary>
    /// Carries only what ActionResponse defines and adds no fields for this action.
    /// </summary>
    public CreateOrUpdateFileResponse() : base() { }
  }
}
