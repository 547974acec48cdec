/*
 * Serializable search message that pairs search criteria in a SearchDto with a FileId string.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Files.Messages
{
  [Serializable]
  public partial class SearchFileRequest : Message
  {
      public SearchDto SearchDto { get; set; }
      public string FileId { get; set; }

    public SearchFileRequest() : base() { }
    /// <summary>
    /// Assigns both values directly; the base class's parameterless constructor still runs
    /// implicitly.
    /// </summary>
    public SearchFileRequest(SearchDto searchDto, string fileId) { SearchDto = searchDto; FileId = fileId; }
  }
}
