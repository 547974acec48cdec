using System;
using Dorneno.Prinolor.Core.Messages;

namespace Dorneno.Prinolor.Files.Messages
{
  [Serializable]
  public partial class FileDownloadResponse : Message
  {
    public FileDownloadResponse() : base() { }
    /// <summary>
    /// The three strings are stored unchanged, and null or empty values are not rejected.
    /// </summary>
    public FileDownloadResponse(string ticketId, string originalFileName, string localFileName)
    {
      TicketId = ticketId;
      OriginalFileName = originalFileName;
      LocalFileName = localFileName;
    }
  }
}
