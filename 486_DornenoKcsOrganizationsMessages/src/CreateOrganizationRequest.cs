/*
 * Carries a request to create an organization: the organization record, a RecordOperationMode and
 * the caller-ID flag. The parameterless constructor leaves OrganizationDto null, Mode at its enum
 * default and AssignCallerId false, so every value must then be set through the properties.
 */
namespace Dorneno.Kcs.Organizations.Messages
{
    using System;
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Core.Messages;
    using Dtos;

    [Serializable]
	public partial class CreateOrganizationRequest : Message
    {
        private OrganizationDto organizationDto;
        private RecordOperationMode mode;

        /// <summary>
        /// Whether the receiver registers the organization's numbers for caller identification.
        /// </summary>
        public bool AssignCallerId { get; set; }

        public CreateOrganizationRequest() { }
        /// <summary>
        /// Assigns through the properties, so any logic later added to their setters also runs
        /// here.
        /// </summary>
        public CreateOrganizationRequest(OrganizationDto organizationDto, RecordOperationMode mode, bool assignCallerId)
        {
            OrganizationDto = organizationDto;
            Mode = mode;
            AssignCallerId = assignCallerId;
        }

        public OrganizationDto OrganizationDto
        {
            get { return organizationDto; }
            set { organizationDto = value; }
        }

        public RecordOperationMode Mode
        {
            get { return mode; }
            set { mode = value; }
        }
    }
}
