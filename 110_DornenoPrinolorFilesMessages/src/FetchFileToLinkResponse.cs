using System;
using System.Collections.Generic;
using Dorneno.Prinolor.Core.Messages;
using Dorneno.Prinolor.Files.Dtos;

namespace Dorneno.Prinolor.Files.Messages
{
  [Serializable]
  public partial class FetchFileToLinkResponse : Message
  {
    public FetchFileToLinkResponse() : base() { }
    /// <summary>
    /// Keeps the caller's list reference rather than a copy, so later changes to that list show
    /// here; null is stored as given.
    /// </summary>
    public FetchFileToLinkResponse(List<FileDto> fileDtoList) { FileDtoList = fileDtoList; }
  }
}
