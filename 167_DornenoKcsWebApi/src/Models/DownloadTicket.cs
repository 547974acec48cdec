namespace Dorneno.Kcs.Web.Api.Models
{
    /// <summary>
    /// Generic contract class to copy the files from BE to FE
    /// </summary>
    public class DownloadTicket
    {
        /// <summary>
        /// Ticket Id received in the response
        /// </summary>
        public string TicketId { get; set; }

        /// <summary>
        /// Original File Name
        /// </summary>
        public string OriginalFileName { get; set; }

        /// <summary>
        /// Session Id
        /// </summary>
        public string SessionId { get; set; }

        /// <summary>
        /// Local File Name - which is copied to BE from FE
        /// </summary>
        public string LocalFileName { get; set; }

        /// <summary>
        /// File Content
        /// </summary>
        public byte[] FileContent { get; set; }

        /// <summary>
        /// File Directory Path
        /// </summary>
        public string FileDirectoryPath { get; set; }
    }
}
