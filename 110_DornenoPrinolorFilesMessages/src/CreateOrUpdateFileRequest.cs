using System;
using Dorneno.Prinolor.Core.Messages;
using Dorneno.Prinolor.Files.Dtos;

namespace Dorneno.Prinolor.Files.Messages
{
  [Serializable]
  public partial class CreateOrUpdateFileRequest : Message
  {
    /// <summary>
    /// The parameterless constructor lets a serializer or caller build the request first and set
    /// FileDto afterwards.
    /// </summary>
    public CreateOrUpdateFileRequest() : base() { }
    /// <summary>
    /// The given FileDto is stored as is, and null is accepted here.
    /// </summary>
    public CreateOrUpdateFileRequest(FileDto fileDto) : this() { FileDto = fileDto; }
  }
}
