using System;
using Dorneno.Prinolor.Core.Messages;
using Dorneno.Prinolor.Files.Dtos;

namespace Dorneno.Prinolor.Files.Messages
{
  [Serializable]
  public class FileDownloadRequest : Message
  {
    /// <summary>
    /// Adds no fields to Message.
    /// </summary>
    public FileDownloadRequest() : base() { }
  }
}
