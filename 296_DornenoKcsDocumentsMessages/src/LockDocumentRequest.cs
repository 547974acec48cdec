using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Documents.Messages
{
    /// <summary>
    /// This class contains the message where a document is to be locked.
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.NonEntityMessage)]
    public class LockDocumentRequest : Message
    {
        public LockDocumentRequest()
        {
        }

        /// <summary>
        /// Convenience constructor setting only the document id.
        /// </summary>
        public LockDocumentRequest(string documentId)
        {
            DocumentId = documentId;
        }

        /// <summary>
        /// Id of the document to lock.
        /// </summary>
        public string DocumentId { get; set; }
    }
}
