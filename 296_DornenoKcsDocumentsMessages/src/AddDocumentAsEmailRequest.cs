/*
 * Carries a document create request built from an email: the email id, the document data, related
 * entities and the file documents attached to it.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Documents.Dtos;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Documents.Messages
{
    /// <summary>
    /// This class contains the message where an email is to be archived.
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.NonEntityMessage)]
    [DomainAttribute(EntityFqdn.Document, MessageActionType.Create)]
    public class AddDocumentAsEmailRequest : Message
    {
        public AddDocumentAsEmailRequest()
        {
        }

        public string EmailId { get; set; }

        /// <summary>
        /// Among this request's properties, only the document data carries the ContentToBeLogged
        /// attribute.
        /// </summary>
        [Core.Global.ContentToBeLogged]
        public DocumentDto Document { get; set; }

        public List<BaseDto> RelatedEntities { get; set; }
        public List<FileDocumentDto> FileDocuments { get; set; }

    }
}
