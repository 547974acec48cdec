/*
 * Returns the result of creating a new document: barcode data, the new document key and,
 * optionally, the new document data.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Documents.Dtos;
using System;

namespace Dorneno.Kcs.Documents.Messages
{
    /// <summary>
    /// This class contains the response for the message to create a new document.
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.NonEntityMessage)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class AddNewDocumentResponse : Message
    {
        public AddNewDocumentResponse()
        {
        }

        public AddNewDocumentResponse(string barcodeData, string newDocumentKey)
        {
            BarcodeData = barcodeData;
            NewDocumentKey = newDocumentKey;
        }

        public string BarcodeData { get; set; }
        public string NewDocumentKey { get; set; }
        /// <summary>
        /// Neither constructor sets this, so it stays null unless a caller assigns it.
        /// </summary>
        public DocumentDto NewDocumentDto { get; set; }
    }
}
