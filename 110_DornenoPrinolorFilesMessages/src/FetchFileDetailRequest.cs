using System;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Files.Dtos;

namespace Dorneno.Kcs.Files.Messages
{
  [Serializable]
  public class FetchFileDetailRequest : FetchDetailRequest
  {
    /// <summary>
    /// All detail lookup fields come from FetchDetailRequest; this type only names the file case.
    /// </summary>
    public FetchFileDetailRequest() : base() { }
  }
}
