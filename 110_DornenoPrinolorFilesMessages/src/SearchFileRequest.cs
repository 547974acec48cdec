using System;
using Dorneno.Prinolor.Core.Dtos;
using Dorneno.Prinolor.Core.Messages;

namespace Dorneno.Prinolor.Files.Messages
{
  [Serializable]
  public partial class SearchFileRequest : Message
  {
    public SearchFileRequest() : base() { }
    /// <summary>
    /// Both values are stored unchanged, so a null SearchDto or fileId passes through.
    /// </summary>
    public SearchFileRequest(SearchDto searchDto, string fileId) { SearchDto = searchDto; FileId = fileId; }
  }
}
