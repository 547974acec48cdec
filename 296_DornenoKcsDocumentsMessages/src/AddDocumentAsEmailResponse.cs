/*
 * Returns the outcome of archiving an email as a document: an action result, the new document key
 * and, optionally, the new document data and the archived email id. Four constructors fill more of
 * these properties in turn, and any property not passed keeps its default value. Callers can also
 * set each property directly after using the parameterless form.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Documents.Dtos;
using System;

namespace Dorneno.Kcs.Documents.Messages
{
    /// <summary>
    /// This class contains the response for the message to archive an email.
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.NonEntityMessage)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class AddDocumentAsEmailResponse : Message
    {
        public AddDocumentAsEmailResponse()
        {
        }

        public AddDocumentAsEmailResponse(ActionResult result, string newDocumentKey)
        {
            Result = result;
            NewDocumentKey = newDocumentKey;
        }

        public AddDocumentAsEmailResponse(ActionResult result, string newDocumentKey, DocumentDto newDocumentDto)
        {
            Result = result;
            NewDocumentKey = newDocumentKey;
            NewDocumentDto = newDocumentDto;
        }

        /// <summary>
        /// Sets everything the three-argument form sets, plus the archived email id; each
        /// assignment targets a separate property, so their order has no effect.
        /// </summary>
        public AddDocumentAsEmailResponse(ActionResult result, string newDocumentKey, DocumentDto newDocumentDto, string archivedEmailId)
        {
            Result = result;
            NewDocumentKey = newDocumentKey;
            ArchivedEmailId = archivedEmailId;
            NewDocumentDto = newDocumentDto;
        }

        public ActionResult Result { get; set; }
        public string NewDocumentKey { get; set; }
        public DocumentDto NewDocumentDto { get; set; }

        public string ArchivedEmailId { get; set; }
    }
}
