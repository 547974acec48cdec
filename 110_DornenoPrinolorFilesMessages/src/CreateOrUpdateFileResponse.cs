/*
 * Serializable reply to a create-or-update call that returns a FileDto alongside what
 * ActionResponse carries, with the FileDto left null until set.
 */
using System;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Files.Dtos;

using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
namespace Dorneno.Kcs.Files.Messages
{
  [Serializable]
  public class CreateOrUpdateFileResponse : ActionResponse
  {
      public FileDto FileDto { get; set; }

    public CreateOrUpdateFileResponse() : base() { }
  }
}
