using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    /// <summary>
    /// Response message for summarizing a document
    /// </summary>
    [Serializable]
    public partial class SummarizeDocumentResponse : Message
    {
        /// <summary>
        /// Response message for summarizing a document
        /// </summary>
        public SummarizeDocumentResponse()
        { }
    }
}
