using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Documents.Messages
{
    /// <summary>
    /// This class contains the retrieved
    /// file document message.
    /// </summary>
    public class SearchRelatedFileDocumentToEntity : Message
    {
        public SearchRelatedFileDocumentToEntity()
        {
        }

        /// <summary>
        /// The entity whose related file documents are searched.
        /// </summary>
        public SearchRelatedObject SearchRelatedObject { get; set; }
    }
}
