using System.Linq;
using Entities = Dorneno.BB.ConnectServiceWrapper.ConnectEntityService;

namespace Dorneno.BB.BerichtenEntity
{
    /// <summary>
    /// Message type code and text for a document, plus its extended properties.
    /// </summary>
    public class BbDocumentType : BaseEntity
    {
        public string MessageTypeCode { get; set; }
        public string MessageText { get; set; }

        /// <summary>
        /// Constructor for the Bb Document type class. Sets the message type, message text and the extended properties from connect entity.
        /// </summary>
        public BbDocumentType(Entities.DocumentType documentType)
            : base(documentType.ExtendedProperties)
        {
            MessageTypeCode = documentType.MessageTypeCode;
            MessageText = documentType.MessageText;
        }
    }
}
