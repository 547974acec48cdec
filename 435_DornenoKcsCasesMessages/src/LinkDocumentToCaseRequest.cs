/*
 * Request message linking an existing document, identified by its id string, to a case. The
 * two-argument constructor sets both properties, while the parameterless one leaves both null.
 */
using Dorneno.Kcs.Cases.Dtos;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Cases.Messages
{
    [Serializable]
    public partial class LinkDocumentToCaseRequest : Message
    {
        public string DocumentId { get; set; }
        public CaseEntityDto CaseDto { get; set; }

        public LinkDocumentToCaseRequest() { }

        public LinkDocumentToCaseRequest(string documentId, CaseEntityDto caseDto)
        {
            CaseDto = caseDto;
            DocumentId = documentId;
        }
    }
}
