using System;
using Dorneno.Prinolor.Core.Messages;
using Dorneno.Prinolor.Files.Dtos;

namespace Dorneno.Prinolor.Files.Messages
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
