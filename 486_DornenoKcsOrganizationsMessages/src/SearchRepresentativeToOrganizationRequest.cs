/*
 * Names the organization whose representatives are searched, passing the whole organization
 * record. The parameterless constructor leaves OrganizationDto null until a caller sets it.
 */
namespace Dorneno.Kcs.Organizations.Messages
{
    using System;
    using Dorneno.Kcs.Core.Messages;
    using Dorneno.Kcs.Organizations.Dtos;

    [Serializable]
	public class SearchRepresentativeToOrganizationRequest : Message
    {
        public SearchRepresentativeToOrganizationRequest() { }
        public SearchRepresentativeToOrganizationRequest(OrganizationDto organizationDto)
        {
            OrganizationDto = organizationDto;
        }
        public OrganizationDto OrganizationDto { get; set; }
    }
}
