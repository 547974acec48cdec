/*
 * Case type search response returning the matching case type DTOs. The constructor stores the
 * given list reference, so later changes to that list show through.
 */
using Dorneno.Kcs.Cases.Dtos;
using Dorneno.Kcs.Core.Messages;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Cases.Messages
{
    [Serializable]
    public partial class SearchCaseTypeResponse : Message
    {
        public List<CaseTypeDto> CaseTypeDtoList { get; set; }

        public SearchCaseTypeResponse() { }

        public SearchCaseTypeResponse(List<CaseTypeDto> caseTypeDtoList)
        {
            CaseTypeDtoList = caseTypeDtoList;
        }
    }
}
