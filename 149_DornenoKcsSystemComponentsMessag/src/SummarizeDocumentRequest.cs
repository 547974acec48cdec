using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    /// <summary>
    /// Message for summarizing a document
    /// </summary>
    [Serializable]
    public partial class SummarizeDocumentRequest : Message
    {
        /// <summary>
        /// Message for summarizing a document
        /// </summary>
        public SummarizeDocumentRequest()
        { }
    }
}
