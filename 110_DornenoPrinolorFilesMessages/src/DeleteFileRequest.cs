/*
 * Serializable message that names the file to delete through one FileDto, which can be set
 * directly or through the one-argument constructor.
 */
using System;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Files.Dtos;

namespace Dorneno.Kcs.Files.Messages
{
  [Serializable]
  public partial class DeleteFileRequest : Message
  {
      public FileDto FileDto { get; set; }

    public DeleteFileRequest() : base() { }
    public DeleteFileRequest(FileDto fileDto) : this() { FileDto = fileDto; }
  }
}
