using System;
using Dorneno.Prinolor.Core.Messages;
using Dorneno.Prinolor.Files.Dtos;

namespace Dorneno.Prinolor.Files.Messages
{
  [Serializable]
  public partial class DeleteFileRequest : Message
  {
    /// <summary>
    /// The parameterless constructor lets the request be built empty and filled in later.
    /// </summary>
    public DeleteFileRequest() : base() { }
    /// <summary>
    /// Stores the given FileDto unchanged, including null, as the file to delete.
    /// </summary>
    public DeleteFileRequest(FileDto fileDto) : this() { FileDto = fileDto; }
  }
}
