/*
 * Request message carrying the case DTO to create. The parameterless constructor leaves CaseDto
 * null until it is assigned.
 */
using Dorneno.Kcs.Cases.Dtos;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Cases.Messages
{
    [Serializable]
    public class CreateCaseRequest : Message
    {
        public CreateCaseRequest() { }

        public CreateCaseRequest(CaseEntityDto caseDto)
        {
            CaseDto = caseDto;
        }

        public CaseEntityDto CaseDto { get; set; }
    }
}
