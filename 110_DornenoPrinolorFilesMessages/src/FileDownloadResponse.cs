/*
 * Serializable download reply that holds three strings: TicketId, OriginalFileName and
 * LocalFileName.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Files.Messages
{
  [Serializable]
  public partial class FileDownloadResponse : Message
  {
      public string TicketId { get; set; }
      public string OriginalFileName { get; set; }
      public string LocalFileName { get; set; }

    public FileDownloadResponse() : base() { }
    /// <summary>
    /// Stores the three arguments as given, in the same order, without checking for null or empty
    /// values.
    /// </summary>
    public FileDownloadResponse(string ticketId, string originalFileName, string localFileName)
    {
      TicketId = ticketId;
      OriginalFileName = originalFileName;
      LocalFileName = localFileName;
    }
  }
}
