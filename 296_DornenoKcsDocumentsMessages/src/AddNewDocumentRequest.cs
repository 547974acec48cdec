/*
 * Carries a create request for a new document: the document data plus related entities, file
 * documents, a DocumentMethod value and a template key. The document data can be passed to the
 * constructor or set later. The other properties are only set through their setters and keep their
 * defaults otherwise.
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
    /// This class contains the message where a document is to be added and created.
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.NonEntityMessage)]
    [DomainAttribute(EntityFqdn.Document, MessageActionType.Create)]
    public class AddNewDocumentRequest : Message
    {
        /// <summary>
        /// Backing field for DocumentDto; the property reads and writes it without checks, so null
        /// is accepted.
        /// </summary>
        private DocumentDto documentDto;

        public AddNewDocumentRequest()
        {
        }

        public AddNewDocumentRequest(DocumentDto documentDto)
        {
            DocumentDto = documentDto;
        }

        [Core.Global.ContentToBeLogged]
        public DocumentDto DocumentDto
        {
            get
            {
                return documentDto;
            }

            set
            {
                documentDto = value;
            }
        }

        public List<BaseDto> RelatedEntities { get; set; }
        public List<FileDocumentDto> FileDocuments { get; set; }
        public DocumentMethod DocumentMethod { get; set; }
        public string TemplateKey { get; set; }
    }
}
