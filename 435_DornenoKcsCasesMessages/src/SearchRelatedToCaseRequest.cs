/*
 * Request to search items related to the given case DTO. The parameterless constructor leaves
 * CaseDto null until it is assigned.
 */
using Dorneno.Kcs.Cases.Dtos;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Cases.Messages                          
{
    [Serializable]
    public class SearchRelatedToCaseRequest : Message
    {
        public SearchRelatedToCaseRequest() { }

        public SearchRelatedToCaseRequest(CaseEntityDto caseDto)
        {
            CaseDto = caseDto;
        }

        public CaseEntityDto CaseDto {get;set;}
    }
}
