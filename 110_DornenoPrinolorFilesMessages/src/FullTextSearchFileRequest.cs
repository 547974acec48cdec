using System;
using Dorneno.Prinolor.Core.Messages;

namespace Dorneno.Prinolor.Files.Messages
{
  [Serializable]
  public class FullTextSearchFileRequest : FullTextSearchRequest
  {
    /// <summary>
    /// Every search field is inherited from FullTextSearchRequest.
    /// </summary>
    public FullTextSearchFileRequest() : base() { }
  }
}
