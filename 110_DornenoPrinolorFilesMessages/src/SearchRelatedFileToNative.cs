using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Files.Dtos;

namespace Dorneno.Kcs.Files.Messages
{
  public class SearchRelatedFileToNative : Message
  {
    /// <summary>
    /// Adds no fields to Message.
    /// </summary>
    public SearchRelatedFileToNative() : base() { }
  }
}
