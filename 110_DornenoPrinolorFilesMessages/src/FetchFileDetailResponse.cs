using System;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Files.Dtos;

namespace Dorneno.Kcs.Files.Messages
{
  [Serializable]
  public class FetchFileDetailResponse : FetchDetailResponse
  {
    /// <summary>
    /// The detail payload is whatever FetchDetailResponse carries, so no file fields are added
    /// here.
    /// </summary>
    public FetchFileDetailResponse() : base() { }
  }
}
