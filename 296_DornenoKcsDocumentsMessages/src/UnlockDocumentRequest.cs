using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Documents.Messages
{
    /// <summary>
    /// This class contains the message where a document is to be unlocked.
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.NonEntityMessage)]
    public class UnlockDocumentRequest : Message
    {
        public UnlockDocumentRequest()
        {
        }

        /// <summary>
        /// Convenience constructor setting only the document id.
        /// </summary>
        public UnlockDocumentRequest(string documentId)
        {
            DocumentId = documentId;
        }

        /// <summary>
        /// Id of the document to unlock, the counterpart of LockDocumentRequest.
        /// </summary>
        public string DocumentId { get; set; }
    }
}
