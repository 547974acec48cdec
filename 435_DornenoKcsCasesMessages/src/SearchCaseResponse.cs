/*
 * Case search response returning the matching case DTOs as a list. The constructor stores the list
 * it is given as is, without copying it.
 */
using Dorneno.Kcs.Cases.Dtos;
using Dorneno.Kcs.Core.Messages;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Cases.Messages
{
    [Serializable]
    public partial class SearchCaseResponse : Message
    {
        public List<CaseEntityDto> CaseDtoList { get; set; }

        public SearchCaseResponse() { }

        public SearchCaseResponse(List<CaseEntityDto> caseDtoList)
        {
            CaseDtoList = caseDtoList;
        }
    }
}
