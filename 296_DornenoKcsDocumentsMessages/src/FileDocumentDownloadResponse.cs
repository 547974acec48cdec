/*
 * Returns a download result as three strings: a ticket id, the file's original name and its local
 * name. The three-argument constructor sets all of them at once.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Documents.Messages
{
    /// <summary>
    /// This class contains the response where the file document is downloaded.
    /// </summary>
    [Serializable]
    [NoTransaction]
    [NoAuthenticationRequired]
    [SchemaAttribute(ClassType.NonEntityMessage)]
    public class FileDocumentDownloadResponse : Message
    {
        public FileDocumentDownloadResponse()
        {
        }

        /// <summary>
        /// Stores each argument as given without checks, so a null passes through to the matching
        /// property unchanged.
        /// </summary>
        public FileDocumentDownloadResponse(string ticketId, string originalFileName, string localFileName)
        {
            TicketId = ticketId;
            OriginalFileName = originalFileName;
            LocalFileName = localFileName;
        }

        public string TicketId { get; set; }
        public string OriginalFileName { get; set; }
        public string LocalFileName { get; set; }
    }
}
