/*
 * Holds what FileService.FindFromTicket learns about a matched file: its bytes, its on-disk and
 * original names, and its directory.
 */
namespace Dorneno.Prinolor.Web.Chat.Models
{
    public class DownloadTicket
    {
        public string TicketId { get; set; }
        public string OriginalFileName { get; set; }
        public string SessionId { get; set; }
        public string LocalFileName { get; set; }
        public byte[] FileContent { get; set; }
        public string FileDirectoryPath { get; set; }
    }
}
