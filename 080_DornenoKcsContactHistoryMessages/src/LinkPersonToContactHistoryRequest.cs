/*
 * Serializable Message pairing a ContactMomentDto with a person id string. The two-argument
 * constructor fills both, and the parameterless one leaves both null.
 */
using Dorneno.Kcs.ContactHistory.Dtos;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.ContactHistory.Messages
{
    [Serializable]
    public class LinkPersonToContactHistoryRequest : Message
    {
        public ContactMomentDto ContactHistoryDto { get; set; }
        public string PersonId { get; set; }

        public LinkPersonToContactHistoryRequest() { }

        public LinkPersonToContactHistoryRequest(ContactMomentDto contactHistoryDto, string personId)
        {
            PersonId = personId;
            ContactHistoryDto = contactHistoryDto;
        }
    }
}
