/*
 * Returns the outcome of creating an organization: the organization record and an ActionResult.
 * The one-argument constructor sets only the record, so Result keeps its default until a caller
 * assigns it.
 */
namespace Dorneno.Kcs.Organizations.Messages
{
    using System;
    using Dorneno.Kcs.Core.Messages;
    using Dorneno.Kcs.Organizations.Dtos;

    [Serializable]
	public partial class CreateOrganizationResponse : Message
    {
        private OrganizationDto organizationDto;
        private ActionResult result;

        public CreateOrganizationResponse() { }
        public CreateOrganizationResponse (OrganizationDto organizationDto)
        {
            OrganizationDto = organizationDto;
        }

        public OrganizationDto OrganizationDto
        {
            get { return organizationDto; }
            set { organizationDto = value; }
        }

        public ActionResult Result
        {
            get { return result; }
            set { result = value; }
        }
    }
}
