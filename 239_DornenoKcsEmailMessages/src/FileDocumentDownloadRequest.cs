/*
 * Request message identifying a file document by id and name, with an optional FileDocumentDto.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable, Schema(ClassType.Message)]
    public class FileDocumentDownloadRequest : Message
    {
        public FileDocumentDownloadRequest()
        {
        }
        /// <summary>
        /// Fills only the id and the name; FileDocument stays null and must be assigned separately
        /// where it is wanted.
        /// </summary>
        public FileDocumentDownloadRequest(string fileDocumentId, string fileDocumentName)
        {
            this.FileDocumentId = fileDocumentId;
            this.FileDocumentName = fileDocumentName;
        }
        public string FileDocumentId { get; set; }
        public string FileDocumentName { get; set; }
        public FileDocumentDto FileDocument { get; set; }
    }
}
