/*
 * Requests a file document download, identified by id and name. It also has a FileDocumentDto slot
 * that neither constructor fills.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Documents.Messages
{
    /// <summary>
    /// This class contains the message where the file document is to be downloaded.
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.NonEntityMessage)]
    public class FileDocumentDownloadRequest : Message
    {
        public FileDocumentDownloadRequest()
        {
        }

        public FileDocumentDownloadRequest(string fileDocumentId, string fileDocumentName)
        {
            FileDocumentId = fileDocumentId;
            FileDocumentName = fileDocumentName;
        }

        public string FileDocumentId { get; set; }
        public string FileDocumentName { get; set; }
        /// <summary>
        /// Stays null unless a caller assigns it, because neither constructor sets it.
        /// </summary>
        public FileDocumentDto FileDocument { get; set; }

    }
}
