/*
 * Serializable Message pairing a ContactMomentDto with an AddressDto. The two-argument constructor
 * sets both, while the parameterless one leaves both null for later assignment.
 */
using Dorneno.Kcs.ContactHistory.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.ContactHistory.Messages
{
    [Serializable]
    public class LinkAddressToContactHistoryRequest : Message
    {
        public ContactMomentDto ContactHistoryDto { get; set; }
        public AddressDto AddressDto { get; set; }

        public LinkAddressToContactHistoryRequest() { }

        public LinkAddressToContactHistoryRequest(ContactMomentDto contactHistoryDto, AddressDto addressDto)
        {
            AddressDto = addressDto;
            ContactHistoryDto = contactHistoryDto;
        }
    }
}
