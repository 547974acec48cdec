using System;
using Dorneno.Prinolor.Core.Messages;
using Dorneno.Prinolor.Files.Dtos;

namespace Dorneno.Prinolor.Files.Messages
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
