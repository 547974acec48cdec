/*
 * Response to case creation that returns the case DTO and the archived email id. EmailId has no
 * constructor parameter, so it stays null unless it is set afterwards.
 */
using Dorneno.Kcs.Cases.Dtos;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Cases.Messages
{
    [Serializable]
    public class CreateCaseResponse : ActionResponse
    {
        public CreateCaseResponse() { }

        public CreateCaseResponse(CaseEntityDto caseDto, string archivedEmailId)
        {
            CaseDto = caseDto;
            ArchivedEmailId = archivedEmailId;
        }

        public CaseEntityDto CaseDto { get; set; }
        public string ArchivedEmailId { get; set; }
        public string EmailId { get; set; }
    }
}
