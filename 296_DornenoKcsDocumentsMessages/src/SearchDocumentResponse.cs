using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Documents.Dtos;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Documents.Messages
{
    /// <summary>
    /// This class contains the response for the message where documents are
    /// retrieved.
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.NonEntityMessage)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class SearchDocumentResponse : Message
    {
        /// <summary>
        /// Parameterless constructor; DocumentDtoList stays null.
        /// </summary>
        public SearchDocumentResponse()
        {
        }

        public SearchDocumentResponse(List<DocumentDto> documentDtoList)
        {
            // Keeps a reference to the caller's list without copying it.
            DocumentDtoList = documentDtoList;
        }

        /// <summary>
        /// Null unless it is set through the constructor or the setter.
        /// </summary>
        public List<DocumentDto> DocumentDtoList { get; set; }
    }
}
