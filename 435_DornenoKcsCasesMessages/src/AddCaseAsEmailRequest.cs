/*
 * Request message carrying a case DTO to be added as an email. No constructor takes DocumentType,
 * so it must be set separately.
 */
using Dorneno.Kcs.Cases.Dtos;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Cases.Messages
{
    [Serializable]
    public class AddCaseAsEmailRequest : Message
    {
        public AddCaseAsEmailRequest() { }

        public AddCaseAsEmailRequest(CaseEntityDto caseDto)
        {
            CaseDto = caseDto;
        }

        public CaseEntityDto CaseDto { get; set; }
        public string DocumentType { get; set; }
    }
}
