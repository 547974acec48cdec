/*
 * Serializable message that carries one FileDto to be created or updated; the one-argument
 * constructor only sets that payload.
 */
using System;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Files.Dtos;

namespace Dorneno.Kcs.Files.Messages
{
  [Serializable]
  public partial class CreateOrUpdateFileRequest : Message
  {
      public FileDto FileDto { get; set; }

    public CreateOrUpdateFileRequest() : base() { }
    public CreateOrUpdateFileRequest(FileDto fileDto) : this() { FileDto = fileDto; }
  }
}
