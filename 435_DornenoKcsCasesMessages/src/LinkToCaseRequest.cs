/*
 * Request message linking a case object to a case. The constructor sets CaseDto and LinkItem, but
 * DocumentType has no parameter and must be assigned separately.
 */
using Dorneno.Kcs.Cases.Dtos;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Cases.Messages
{
    [Serializable]
    public partial class LinkToCaseRequest : Message
    {
        public CaseEntityDto CaseDto { get; set; }
        public CaseObjectDto LinkItem { get; set; }
        public string DocumentType { get; set; }

        public LinkToCaseRequest() { }

        public LinkToCaseRequest(CaseEntityDto caseDto, CaseObjectDto linkItem)
        {
            CaseDto = caseDto;
            LinkItem = linkItem;
        }
    }
}
