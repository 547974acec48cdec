/*
 * Request message naming the case to delete through its DTO. The parameterless constructor leaves
 * CaseDto null until it is assigned.
 */
using Dorneno.Kcs.Cases.Dtos;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Cases.Messages
{
    [Serializable]
    public class DeleteCaseRequest : Message
    {
        public DeleteCaseRequest() { }

        public DeleteCaseRequest(CaseEntityDto caseDto)
        {
            CaseDto = caseDto;
        }

        public CaseEntityDto CaseDto { get; set; }
    }
}
