using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Documents.Messages
{
    /// <summary>
    /// This class contains the retrieved
    /// document message.
    /// </summary>
    public class SearchRelatedDocumentToEntity : Message
    {
        public SearchRelatedDocumentToEntity()
        {
        }

        /// <summary>
        /// The entity whose related documents are searched.
        /// </summary>
        public SearchRelatedObject SearchRelatedObject { get; set; }
    }
}
