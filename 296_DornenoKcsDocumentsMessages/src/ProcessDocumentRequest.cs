/*
 * Wraps the document data for a process request, marked with MessageActionType.Process. The data
 * goes in through the constructor or the DocumentDto property, which passes values straight to a
 * private backing field.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Documents.Dtos;
using System;

namespace Dorneno.Kcs.Documents.Messages
{
    /// <summary>
    /// This class contains the message where a document is to be processed.
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.NonEntityMessage)]
    [DomainAttribute(EntityFqdn.Document, MessageActionType.Process)]
    public class ProcessDocumentRequest : Message
    {
        private DocumentDto documentDto;

        public ProcessDocumentRequest()
        {
        }

        public ProcessDocumentRequest(DocumentDto documentDto)
        {
            DocumentDto = documentDto;
        }

        /// <summary>
        /// The request's only data and the property marked ContentToBeLogged; it stays null after
        /// the parameterless constructor.
        /// </summary>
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
    }
}
