/*
 * Wraps search criteria in a SearchDto for a document search. The criteria go in through the
 * constructor or the property.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Documents.Messages
{
    /// <summary>
    /// This class contains the message where documents are to be retrieved.
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.NonEntityMessage)]
    [DomainAttribute(EntityFqdn.Document, MessageActionType.Search)]
    public class SearchDocumentRequest : Message
    {
        public SearchDocumentRequest()
        {
        }

        public SearchDocumentRequest(SearchDto searchDto)
        {
            SearchDto = searchDto;
        }

        /// <summary>
        /// The only property of the request and the one marked ContentToBeLogged; it stays null
        /// after the parameterless constructor.
        /// </summary>
        [Core.Global.ContentToBeLogged]
        public SearchDto SearchDto { get; set; }
    }
}
