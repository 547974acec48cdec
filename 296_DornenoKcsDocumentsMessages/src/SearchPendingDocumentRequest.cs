using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Documents.Messages
{
    /// <summary>
    /// This class contains the message where pending documents are to be retrieved.
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.NonEntityMessage)]
    public class SearchPendingDocumentRequest : Message
    {
        /// <summary>
        /// When true, only the count of pending documents is wanted, not the documents.
        /// </summary>
        public bool IsCountRequest { get; set; }
        public SearchDto SearchDto { get; set; }
    }
}
