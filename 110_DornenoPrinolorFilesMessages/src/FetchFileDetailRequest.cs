/*
 * Serializable detail-fetch request for files; FileDtoList is not initialized, so it stays null
 * until a caller assigns a list.
 */
using System;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Files.Dtos;

using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
namespace Dorneno.Kcs.Files.Messages
{
  [Serializable]
  public class FetchFileDetailRequest : FetchDetailRequest
  {
      public List<FileDto> FileDtoList { get; set; }

    public FetchFileDetailRequest() : base() { }
  }
}
