/*
 * Serializable Message pairing a ContactMomentDto with a case id string. The two-argument
 * constructor fills both, and the parameterless one leaves both null.
 */
using Dorneno.Kcs.ContactHistory.Dtos;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.ContactHistory.Messages
{
    [Serializable]
    public class LinkCaseToContactHistoryRequest : Message
    {
        public ContactMomentDto ContactHistoryDto { get; set; }
        public string CaseId { get; set; }

        public LinkCaseToContactHistoryRequest() { }

        public LinkCaseToContactHistoryRequest(ContactMomentDto contactHistoryDto, string caseId)
        {
            CaseId = caseId;
            ContactHistoryDto = contactHistoryDto;
        }
    }
}
