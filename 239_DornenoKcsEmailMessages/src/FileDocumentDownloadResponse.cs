/*
 * Response message describing a downloadable file: a ticket id, the original file name and a local
 * file name.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable, Schema(ClassType.Message)]
    public class FileDocumentDownloadResponse : Message
    {
        public FileDocumentDownloadResponse()
        {
        }
        /// <summary>
        /// Copies the three strings straight into the matching properties in parameter order; the
        /// empty constructor leaves all three null.
        /// </summary>
        public FileDocumentDownloadResponse(string ticketId, string originalFileName, string localFileName)
        {
            this.TicketId = ticketId;
            this.OriginalFileName = originalFileName;
            this.LocalFileName = localFileName;
        }
        public string TicketId { get; set; }
        public string OriginalFileName { get; set; }
        public string LocalFileName { get; set; }
    }
}
