using System;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Files.Dtos;

namespace Dorneno.Kcs.Files.Messages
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
