using System;
using Dorneno.Prinolor.Core.Messages;

namespace Dorneno.Prinolor.Files.Messages
{
  [Serializable]
  public class FileBusinessExceptionMessage : BusinessExceptionMessage
  {
    /// <summary>
    /// Only gives file errors their own type; the content is all from BusinessExceptionMessage.
    /// </summary>
    public FileBusinessExceptionMessage() : base() { }
  }
}
