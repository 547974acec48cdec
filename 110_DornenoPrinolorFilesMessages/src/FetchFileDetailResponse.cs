/*
 * Serializable detail reply that offers both a single FileDto and a FileDtoList; neither is
 * initialized here, so either may be null.
 */
using System;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Files.Dtos;

using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
namespace Dorneno.Kcs.Files.Messages
{
  [Serializable]
  public class FetchFileDetailResponse : FetchDetailResponse
  {
      public FileDto FileDto { get; set; }
      public List<FileDto> FileDtoList { get; set; }

    public FetchFileDetailResponse() : base() { }
  }
}
