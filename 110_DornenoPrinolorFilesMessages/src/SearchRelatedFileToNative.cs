using Dorneno.Prinolor.Core.Messages;
using Dorneno.Prinolor.Files.Dtos;

namespace Dorneno.Prinolor.Files.Messages
{
  public class SearchRelatedFileToNative : Message
  {
    /// <summary>
    /// Adds no fields to Message.
    /// </summary>
    public SearchRelatedFileToNative() : base() { }
  }
}
