using System;
using System.Collections.Generic;
using Dorneno.Prinolor.Core.Messages;
using Dorneno.Prinolor.Files.Dtos;

namespace Dorneno.Prinolor.Files.Messages
{
  [Serializable]
  public partial class SearchFileResponse : Message
  {
    public SearchFileResponse() : base() { }
    /// <summary>
    /// Keeps the caller's list reference, so an empty or null list is returned as given.
    /// </summary>
    public SearchFileResponse(List<FileDto> fileDtoList) { FileDtoList = fileDtoList; }
  }
}
