/*
 * Serializable reply that carries the matching FileDto entries as a list.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Files.Dtos;

namespace Dorneno.Kcs.Files.Messages
{
  [Serializable]
  public partial class SearchFileResponse : Message
  {
      public List<FileDto> FileDtoList { get; set; }

    public SearchFileResponse() : base() { }
    /// <summary>
    /// Keeps the caller's list reference rather than a copy, so later changes to that list show
    /// through this response.
    /// </summary>
    public SearchFileResponse(List<FileDto> fileDtoList) { FileDtoList = fileDtoList; }
  }
}
