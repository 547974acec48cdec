/*
 * Asks for a representative to be created for an organization, carrying the person data, the
 * target organization's id and a RecordOperationMode.
 */
namespace Dorneno.Kcs.Organizations.Messages
{
    using System;
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Core.Messages;

    [Serializable]
	public partial class CreateRepresentativeRequest : Message
    {
        /// <summary>
        /// The person data travels as a plain string, not as a typed object.
        /// </summary>
        private string personDto;
        private string organizationId;
        private RecordOperationMode mode;

        public CreateRepresentativeRequest() { }

        /// <summary>
        /// Parameter order is person, mode, organization id, which differs from the field order, so
        /// positional callers must follow this signature.
        /// </summary>
        public CreateRepresentativeRequest(string personDto, RecordOperationMode mode, string organizationId)
        {
            PersonDto = personDto;
            OrganizationId = organizationId;
            Mode = mode;
        }

        public string PersonDto
        {
            get { return personDto; }
            set { personDto = value; }
        }

        public string OrganizationId
        {
            get { return organizationId; }
            set { organizationId = value; }
        }

        public RecordOperationMode Mode
        {
            get { return mode; }
            set { mode = value; }
        }
    }
}
