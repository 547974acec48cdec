/*
 * Returns organization search results as a list of organization records. The constructor keeps the
 * given list reference, and the parameterless one leaves the list null.
 */
namespace Dorneno.Kcs.Organizations.Messages
{
    using System;
    using System.Collections.Generic;
    using Dorneno.Kcs.Core.Messages;
    using Dtos;

    [Serializable]
	public partial class SearchOrganizationResponse : Message
    {
        public List<OrganizationDto> OrganizationDtoList { get; set; }

        public SearchOrganizationResponse() { }

        public SearchOrganizationResponse(List<OrganizationDto> organizationDtoList)
        {
            OrganizationDtoList = organizationDtoList;
        }
    }
}
