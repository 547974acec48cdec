/*
 * Returns representative search results as a list typed only as BaseDto, so readers must cast
 * items to reach more specific data. The constructor keeps the given list reference, and the
 * parameterless one leaves it null.
 */
namespace Dorneno.Kcs.Organizations.Messages
{
    using System;
    using System.Collections.Generic;
    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Core.Messages;

    [Serializable]
	public partial class SearchRepresentativeToOrganizationResponse : Message
    {
        private List<BaseDto> dtoList;

        public SearchRepresentativeToOrganizationResponse() { }

        public SearchRepresentativeToOrganizationResponse(List<BaseDto> dtoList)
        {
            DtoList = dtoList;
        }

        public List<BaseDto> DtoList
        {
            get { return dtoList; }
            set { dtoList = value; }
        }
    }
}
