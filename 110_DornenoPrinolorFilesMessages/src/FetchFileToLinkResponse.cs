/*
 * Serializable reply that carries a ResultStatus and the list of FileDto entries offered for
 * linking.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Files.Dtos;

namespace Dorneno.Kcs.Files.Messages
{
  [Serializable]
  public partial class FetchFileToLinkResponse : Message
  {
      public ResultStatus ResultStatus { get; set; }

      public List<FileDto> FileDtoList { get; set; }

    public FetchFileToLinkResponse() : base() { }
    /// <summary>
    /// Sets only the list, so ResultStatus keeps its default value; the base class's parameterless
    /// constructor still runs implicitly.
    /// </summary>
    public FetchFileToLinkResponse(List<FileDto> fileDtoList) { FileDtoList = fileDtoList; }
  }
}
