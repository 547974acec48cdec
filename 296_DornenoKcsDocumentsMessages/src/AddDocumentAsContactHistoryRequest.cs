/*
 * Carries a document create request tied to a contact history entry: its id and the ids of the
 * cases to link.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Documents.Messages
{
    /// <summary>
    /// This class contains the message to request AddDocumentAsContactHistory.
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.NonEntityMessage)]
    [DomainAttribute(EntityFqdn.Document, MessageActionType.Create)]
    public class AddDocumentAsContactHistoryRequest : Message
    {
        public string ContactHistoryId { get; set; }
        /// <summary>
        /// No constructor is declared, so this list stays null until a caller assigns it.
        /// </summary>
        public List<string> CaseIdList { get; set; }
    }
}
