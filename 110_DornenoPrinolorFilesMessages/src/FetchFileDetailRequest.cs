using System;
using Dorneno.Prinolor.Core.Messages;
using Dorneno.Prinolor.Files.Dtos;

namespace Dorneno.Prinolor.Files.Messages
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
