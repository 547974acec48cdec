/*
 * Wraps document data for a related-items search, marked with MessageActionType.Related. The data
 * goes in through the constructor or an auto-property.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Documents.Dtos;
using System;

namespace Dorneno.Kcs.Documents.Messages
{
    /// <summary>
    /// This class contains the message where documents are to be retrieved.
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.NonEntityMessage)]
    [DomainAttribute(EntityFqdn.Document, MessageActionType.Related)]
    public class SearchRelatedToDocumentRequest : Message
    {
        public SearchRelatedToDocumentRequest()
        {
        }

        public SearchRelatedToDocumentRequest(DocumentDto documentDto)
        {
            DocumentDto = documentDto;
        }

        /// <summary>
        /// Marked ContentToBeLogged and stays null after the parameterless constructor.
        /// </summary>
        [Core.Global.ContentToBeLogged]
        public DocumentDto DocumentDto { get; set; }
    }
}
