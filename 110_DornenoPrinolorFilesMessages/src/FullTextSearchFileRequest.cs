/*
 * Serializable full-text search request for files, with no members beyond FullTextSearchRequest.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Files.Messages
{
  [Serializable]
  public class FullTextSearchFileRequest : FullTextSearchRequest
  {
    public FullTextSearchFileRequest() : base() { }
  }
}
