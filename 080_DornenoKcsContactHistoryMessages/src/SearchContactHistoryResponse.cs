/*
 * Serializable Message wrapping a list of ContactMomentDto results. The list constructor stores
 * the caller's reference, and the parameterless one leaves the list null.
 */
using Dorneno.Kcs.ContactHistory.Dtos;
using Dorneno.Kcs.Core.Messages;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.ContactHistory.Messages
{
    [Serializable]
    public class SearchContactHistoryResponse : Message
    {
        public List<ContactMomentDto> ContactHistoryDtoList { get; set; }

        public SearchContactHistoryResponse() { }

        public SearchContactHistoryResponse(List<ContactMomentDto> contactHistoryDtoList)
        {
            ContactHistoryDtoList = contactHistoryDtoList;
        }
    }
}
